namespace ZENTEZO.Structures.FrameArray
{
    // Members the circular bolt patterns read from their split (bolts per ray, number of rays).
    public partial class SplitInfo
    {
        /// <summary>
        /// Counts of the split's parts (the bolts on each ring of a ray).
        /// </summary>
        public int[] Values { get; set; } = new int[0];

        /// <summary>
        /// Number of rays the split repeats on.
        /// </summary>
        public int RayCount { get; set; }
    }
}
