namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// Flexure check result for one test location (AISC 360-16 chapter F).
    /// </summary>
    public class SteelFrameBendingAiscBase : DesignResult
    {
    }

    /// <summary>
    /// Compression check result for one test location (AISC 360-16 chapter E).
    /// </summary>
    public class SteelFrameCompressionAiscBase : DesignResult
    {
    }

    /// <summary>
    /// Combined forces check result for one test location (AISC 360-16 chapter H).
    /// </summary>
    public class SteelCombineForces : FrameDesignInfos.FrameResultBase
    {
        /// <summary>
        /// The frame's section at the test location.
        /// </summary>
        public FrameDesignInfos.SectionInfo Section { get; set; }
        public override FrameDesignInfos.SectionInfo SectionInfo => Section;
        /// <summary>
        /// The checks it combines: axial force (tension or compression), flexure about each axis
        /// and shear.
        /// </summary>
        public DesignResult Axial { get; set; }
        public SteelFrameBendingAiscBase BendingX { get; set; }
        public SteelFrameBendingAiscBase BendingY { get; set; }
        public SteelFrameShearAiscBase Shear { get; set; }
    }
}
