namespace CoreApi.Design.SectionClass
{
    /// <summary>
    /// One plate element of a section for the local buckling check: its width b, thickness t and
    /// kind.
    /// </summary>
    public class LocalBuckleng
    {
        public enum AluminumPlateType
        {
            Unstiffened,
            WeldPlate,
        }

        public LocalBuckleng(double b, double t, AluminumPlateType platetype)
        {
            B = b;
            T = t;
            PlateType = platetype;
        }

        public double B { get; }

        public double T { get; }

        public AluminumPlateType PlateType { get; }

        /// <summary>
        /// Width to thickness ratio b / t.
        /// </summary>
        public double Ratio => B / T;
    }
}
