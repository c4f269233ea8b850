namespace ZENTEZO.Structures.FrameSections
{
    // Members of SectionContainer that the model's elements use.
    public partial class SectionContainer
    {
        /// <summary>
        /// The section's depth (the height of its bound).
        /// </summary>
        public double Depth => GetBound().Height;

        /// <summary>
        /// Both containers hold equal section shapes.
        /// </summary>
        public bool ShapeIsSame(SectionContainer other)
        {
            return other != null && BaseSection.IsEqual(other.BaseSection);
        }
    }
}
