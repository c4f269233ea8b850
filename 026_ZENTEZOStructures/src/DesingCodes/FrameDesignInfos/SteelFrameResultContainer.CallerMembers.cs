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

        /// <summary>
        /// The ids of the building blocks the container's results belong to.
        /// </summary>
        public System.Collections.Generic.List<int> id_frames = new System.Collections.Generic.List<int>();

        /// <summary>
        /// The code check of the container's block: the members it checks.
        /// </summary>
        public BlockCodeCheck BlokCodeCheck = new BlockCodeCheck();
    }
}

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    /// <summary>
    /// The members of a block that a code check runs on; each keeps its frame's id for saving.
    /// </summary>
    public class BlockCodeCheck
    {
        public System.Collections.Generic.List<BlockCodeCheckMember> Members { get; } = new System.Collections.Generic.List<BlockCodeCheckMember>();
    }

    public class BlockCodeCheckMember
    {
        public StructureElements.Frames.Frame Member;

        public int Memberid;
    }
}
