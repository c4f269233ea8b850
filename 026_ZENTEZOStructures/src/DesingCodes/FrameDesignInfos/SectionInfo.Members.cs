using SectionDesigner;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public partial class SectionInfo
    {
        /// <summary>
        /// The section (GeometricSection), under the name the code checks read it.
        /// </summary>
        public GeometricSection Section => GeometricSection;
    }
}
