using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Alanı, burulma ve eğilme atalet momentleri doğrudan verilen genel çubuk kesiti.
    /// </summary>
    [Serializable]
    public class SectGen : FrameSection
    {
        /// <summary>Alan, burulma (1) ve eğilme (2, 3) atalet momentleri.</summary>
        protected double a, i1, i2, i3;
        /// <summary>Kesme alanları; sıfırsa kesme şekil değiştirmesi alınmaz.</summary>
        public double As2, As3;

        public SectGen(string Name, double a, double i1, double i2, double i3, Material Material)
        {
            this.Name = Name;
            (this.a, this.i1, this.i2, this.i3) = (a, i1, i2, i3);
            this.Material = Material;
        }

        protected SectGen(string Name, Material Material)
        {
            this.Name = Name;
            this.Material = Material;
        }

        public override Type SecType => Type.Gen;
        public override double Area() => a;
        public override double I1() => i1;
        public override double I2() => i2;
        public override double I3() => i3;
        public override double ShearArea2() => As2;
        public override double ShearArea3() => As3;
    }

    /// <summary>
    /// Dikdörtgen kesit: h yüksekliği (2 ekseni boyunca), b genişliği; betonarmede köşe ve ara
    /// donatılarının sayısı (CubSa) ve farklı donatı tipi sayısı (DonTipSa).
    /// </summary>
    [Serializable]
    public class SectRect : FrameSection
    {
        public float h, b;
        public int CubSa;
        public int DonTipSa;

        public SectRect(string Name, double h, double b, Material Material)
        {
            this.Name = Name;
            this.h = (float)h;
            this.b = (float)b;
            this.Material = Material;
        }

        public override Type SecType => Type.Rect;
        public override Vec2 Size => new Vec2(b, h);
        public override double Area() => b * h;
        /// <summary>Dikdörtgenin burulma sabiti, kısa kenar a, uzun kenar c için a³c(1/3 - 0.21 a/c (1 - a⁴/12c⁴)).</summary>
        public override double I1()
        {
            double k = Math.Min(b, h), u = Math.Max(b, h);
            return k * k * k * u * (1.0 / 3 - 0.21 * k / u * (1 - Math.Pow(k / u, 4) / 12));
        }
        public override double I2() => h * b * b * b / 12;
        public override double I3() => b * h * h * h / 12;
        public override double ShearArea2() => Area() * 5 / 6;
        public override double ShearArea3() => Area() * 5 / 6;
        public override Vec2[] Cevre() => new[] { new Vec2(-b / 2, -h / 2), new Vec2(b / 2, -h / 2), new Vec2(b / 2, h / 2), new Vec2(-b / 2, h / 2) };
    }

    /// <summary>
    /// Dairesel dolu kesit, çapı D.
    /// </summary>
    [Serializable]
    public class SectCirc : FrameSection
    {
        public double D;

        public SectCirc(string Name, double D, Material Material)
        {
            this.Name = Name;
            this.D = D;
            this.Material = Material;
        }

        public override Type SecType => Type.Circ;
        public override Vec2 Size => new Vec2(D, D);
        public override double Area() => Math.PI * D * D / 4;
        public override double I1() => Math.PI * Math.Pow(D, 4) / 32;
        public override double I2() => Math.PI * Math.Pow(D, 4) / 64;
        public override double I3() => Math.PI * Math.Pow(D, 4) / 64;
        public override double ShearArea2() => Area() * 0.9;
        public override double ShearArea3() => Area() * 0.9;
    }
}
