using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // Values the callers of SteelFrameResultContainer set and read under these names.
    public partial class SteelFrameResultContainer
    {
        public bool CollectionChanged { get; set; }

        public FrameMaterial UsedFrameMaterial { get; set; }

        public float[] capacityaveragesofratios { get; set; }

        public float[] capacityshareratios { get; set; }

        /// <summary>
        /// The design results kept for the frame, in the order they were worked out.
        /// </summary>
        internal System.Collections.Generic.IList<DesignResult> results = new System.Collections.Generic.List<DesignResult>();
    }
}
