namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectanglePipeSection
    {
        /// <summary>
        /// Brings the outline and the section values in line with the dimensions just set: the
        /// outline is rebuilt (UpdateSection) and the values worked out again
        /// (UpdateSectionMeshanicalProperty).
        /// </summary>
        private void RefreshSectionAndStrand()
        {
            UpdateSection();
            UpdateSectionMeshanicalProperty();
        }
    }
}
