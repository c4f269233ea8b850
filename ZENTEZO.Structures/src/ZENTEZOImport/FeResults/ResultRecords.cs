namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    /// <summary>
    /// A node record of a result file: its place.
    /// </summary>
    public struct KoorGlobal
    {
        public float X;
        public float Y;
        public float Z;
    }

    /// <summary>
    /// A beam element record of a result file: its two nodes (indexes into the node records).
    /// </summary>
    public unsafe struct FeaBeam0
    {
        public fixed int I[2];
    }

    /// <summary>
    /// A rigid link record of a result file: the two nodes it ties.
    /// </summary>
    public unsafe struct Rlink0
    {
        public fixed int I[2];
    }
}
