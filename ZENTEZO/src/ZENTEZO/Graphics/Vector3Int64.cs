namespace ZENTEZO.Graphics
{
    /// <summary>
    /// A point on an integer grid (64-bit coordinates), used to compare positions exactly.
    /// </summary>
    public struct Vector3Int64
    {
        public long X;
        public long Y;
        public long Z;
    }
}
