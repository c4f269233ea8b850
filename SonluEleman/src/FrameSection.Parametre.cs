namespace SonluEleman
{
    public partial class FrameSection
    {
        /// <summary>Parametreleriyle tanımlanan kesitin türü ve ölçüleri.</summary>
        private Type tip;
        private double[] param;

        /// <summary>
        /// Türü ve ölçüleriyle (SetParam) tanımlanan kesit.
        /// </summary>
        public FrameSection(Type Type, string Name)
        {
            tip = Type;
            this.Name = Name;
        }

        /// <summary>
        /// Kesit türünün ölçülerini atar: Gen A, I1, I2, I3; Rect h, b; Circ D; Pipe D, t; Tee ve
        /// Box h, b, tw, tf. Sayı ya da değerler uymazsa false döner ve kesit değişmez.
        /// </summary>
        public bool SetParam(params double[] p)
        {
            int n = tip switch
            {
                Type.Gen or Type.Tee or Type.Box => 4,
                Type.Rect or Type.Pipe => 2,
                Type.Circ => 1,
                _ => -1
            };
            if (p == null || p.Length != n || p.Any(v => !(v > 0)))
                return false;
            param = p.ToArray();
            return true;
        }

        /// <summary>Kesitin malzeme ve ölçü bağlarını bırakır.</summary>
        public void Dispose()
        {
            Material = null;
            param = null;
        }

        /// <summary>
        /// Kesitin lifleri: lif kesitinde kendi lifleri (yalnizCevre ise yalnız köşe lifleri), diğer
        /// kesitlerde lif yoktur. n2 ve n3 liflerin iki doğrultudaki sayısı için ayrılmıştır.
        /// </summary>
        public SectFiber.Fiber[] Fibers(bool yalnizCevre, int n2, int n3)
            => this is SectFiber sf ? sf.FiberList.Where(f => !yalnizCevre || f.IsCornerFiber).ToArray() : new SectFiber.Fiber[0];
    }
}
