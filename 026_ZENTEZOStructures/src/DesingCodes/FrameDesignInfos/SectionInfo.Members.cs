using SectionDesigner;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // The values SectionInfo.Create keeps beside the section values.
    public partial class SectionInfo
    {
        /// <summary>
        /// Place of the section along the frame (the pos Create is given).
        /// </summary>
        public float Location { get; set; }

        /// <summary>
        /// Density of the section's material (kg/m³).
        /// </summary>
        public double EqDensity { get; set; }

        /// <summary>
        /// Size of the frame's mesh cells, which the section is worked on with.
        /// </summary>
        public float FCellSize { get; set; }

        /// <summary>
        /// The frame's main material.
        /// </summary>
        public FrameMaterial Matalustabı { get; set; }

        /// <summary>
        /// The section (GeometricSection), under the name the code checks read it.
        /// </summary>
        public GeometricSection Section => GeometricSection;
    }
}
