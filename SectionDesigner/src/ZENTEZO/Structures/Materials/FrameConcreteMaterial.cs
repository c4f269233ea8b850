namespace ZENTEZO.Structures.Materials
{
    /// <summary>
    /// Concrete material of concrete members (beams, columns, foundations, walls).
    /// </summary>
    public class FrameConcreteMaterial : FrameMaterial
    {
        public FrameConcreteMaterial()
        {
        }

        public FrameConcreteMaterial(ZENTEZO.Structures.Saving.SaveGroupInfos info)
        {
            info?.SetTo(this);
        }

        public FrameConcreteMaterial(float E, float v, float birimhacimagırlık, float ısıkatsayısı, string Name)
            : base(E, v, birimhacimagırlık, ısıkatsayısı, Name)
        {
        }

        /// <summary>
        /// Characteristic compressive strength (N/mm²) of the class, from its modulus by TS 500's
        /// Ec = 3250 √fck + 14000, the relation the classes are made by.
        /// </summary>
        public double fck => System.Math.Pow((E - 14000) / 3250.0, 2);

        public override double GetSteelAkmaGerilmesi(double thicknes)
        {
            return 0;
        }

        public override double GetSteelÇekmeGerilmesi(double thicknes)
        {
            return 0;
        }
    }
}
