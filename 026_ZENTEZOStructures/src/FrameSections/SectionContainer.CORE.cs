namespace ZENTEZO.Structures.FrameSections
{
    // Members of SectionContainer that the model's elements use.
    public partial class SectionContainer
    {
        /// <summary>
        /// Both containers hold equal section shapes.
        /// </summary>
        public bool ShapeIsSame(SectionContainer other)
        {
            return other != null && BaseSection.IsEqual(other.BaseSection);
        }
    }
}
