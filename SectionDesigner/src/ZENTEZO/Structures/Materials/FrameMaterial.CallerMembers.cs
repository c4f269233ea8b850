namespace ZENTEZO.Structures.Materials
{
    // Values the callers of FrameMaterial set and read under these names.
    public partial class FrameMaterial
    {
        public double Fu { get; set; }

        public double Fy { get; set; }

        public double Thickness { get; set; }

        /// <summary>
        /// The modulus of elasticity (E).
        /// </summary>
        public double ModulusofElasticity => E;

        /// <summary>
        /// The yield stress of the thinnest band (a steel's fy).
        /// </summary>
        public double YieldStress => GetSteelAkmaGerilmesi(0);

        /// <summary>
        /// The strength in compression: the yield stress.
        /// </summary>
        public double Fc => YieldStress;
    }
}
