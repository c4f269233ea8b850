using SectionDesigner;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public partial class SectionInfo
    {
        /// <summary>
        /// The section (GeometricSection), under the name the code checks read it.
        /// </summary>
        public GeometricSection Section => GeometricSection;

        /// <summary>
        /// The frame the section was made for (Create).
        /// </summary>
        public ZENTEZO.Structures.StructureElements.Frames.Frame Frame { get; private set; }
    }
}
