namespace ZENTEZO.Structures.FrameSections
{
    // Values the callers of SectionContainer set and read under these names.
    public partial class SectionContainer
    {
        public bool focusedanimationcomplated { get; set; }

        public bool isfocused { get; set; }

        /// <summary>
        /// How far the section reaches up its Z (depth) axis from the member's axis.
        /// </summary>
        public float UZ => GetBound().Ymax;
    }
}
