using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    public static class SectionUpdater
    {
        static SectionUpdater()
        {
        }

        /// <summary>method for update section</summary>
        /// <param name="section">The section to update.</param>
        public static void UpdateSections(AnalysisSection section)
        {

        }


        /// <summary>method for update sections</summary>
        /// <param name="sections">The sections to update.</param>
        public static void UpdateSections(AnalysisSection[] sections)
        {
        }
    }
}
