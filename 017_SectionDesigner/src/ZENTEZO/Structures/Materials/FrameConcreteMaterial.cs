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

        public FrameConcreteMaterial(float E, float v, float birimhacimagırlık, float ısıkatsayısı, string Name)
            : base(E, v, birimhacimagırlık, ısıkatsayısı, Name)
        {
        }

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
