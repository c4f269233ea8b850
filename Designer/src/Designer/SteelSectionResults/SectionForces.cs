namespace Designer.SteelSectionResults
{
    /// <summary>
    /// The section forces of the analysis at one point of a member (N tension positive, V2, V3, T,
    /// M2, M3), with the point's place P along the member (relative to its length).
    /// </summary>
    public struct SectionForces
    {
        public double n;
        public double v2;
        public double v3;
        public double t;
        public double m2;
        public double m3;
        public double P;

        public SectionForces(double[] forces, double location)
        {
            n = forces[0];
            v2 = forces[1];
            v3 = forces[2];
            t = forces[3];
            m2 = forces[4];
            m3 = forces[5];
            P = location;
        }
    }
}
