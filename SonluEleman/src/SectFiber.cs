using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Liflere (fiber) bölünmüş çubuk kesiti: her lifin yeri, alanı ve malzemesi vardır; kesit
    /// özellikleri liflerin toplamıdır.
    /// </summary>
    [Serializable]
    public class SectFiber : FrameSection
    {
        /// <summary>Lifin malzemesi.</summary>
        public enum FiberMaterial { Beton, SargiliBeton, Celik }

        /// <summary>
        /// Kesitteki bir lif: ağırlık merkezi (2, 3 eksenlerinde), alanı, malzemesi; köşe lifleri
        /// sonuç kaydında kullanılır.
        /// </summary>
        [Serializable]
        public class Fiber
        {
            public Vec2 Yer;
            public double Alan;
            public FiberMaterial Malzeme;
            public bool IsCornerFiber;

            public Fiber(Vec2 Yer, double Alan, FiberMaterial Malzeme) => (this.Yer, this.Alan, this.Malzeme) = (Yer, Alan, Malzeme);

            public override string ToString() => $"{Malzeme} {Yer} A={Alan}";
        }

        public List<Fiber> FiberList = new();

        public SectFiber(string Name, Material Material)
        {
            this.Name = Name;
            this.Material = Material;
        }

        public override Type SecType => Type.Fiber;
        public override double Area() => FiberList.Sum(f => f.Alan);
        /// <summary>2 ekseni etrafında atalet, lif alanı çarpı 3 doğrultusundaki uzaklığın karesi.</summary>
        public override double I2() => FiberList.Sum(f => f.Alan * f.Yer.X * f.Yer.X);
        public override double I3() => FiberList.Sum(f => f.Alan * f.Yer.Y * f.Yer.Y);
        public override double I1() => I2() + I3();
    }
}
