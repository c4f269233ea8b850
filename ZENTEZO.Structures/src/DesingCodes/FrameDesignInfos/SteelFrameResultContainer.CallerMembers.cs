using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // Values the callers of SteelFrameResultContainer set and read under these names.
    public partial class SteelFrameResultContainer : System.Collections.Generic.IEnumerable<SteelDesignMember>
    {
        public string Title { get; set; }

        /// <summary>
        /// The steel frames the container designs.
        /// </summary>
        public System.Collections.Generic.List<SteelDesignMember> Members { get; } = new System.Collections.Generic.List<SteelDesignMember>();

        public System.Collections.Generic.IEnumerator<SteelDesignMember> GetEnumerator() => Members.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public bool IsEarthQuake { get; set; }

        public bool IsVirtual { get; set; }

        public System.Collections.Generic.Dictionary<SteelDesignMember, DesignResultList> ResultListDict => System.Linq.Enumerable.ToDictionary(Members, m => m, m => m.Results);

        public System.Collections.Generic.Dictionary<AiscBases.DesignCodePartType, System.Collections.Generic.Dictionary<SteelDesignMember, AiscBases.DesignPart>> DesignCodeParts =>
            System.Linq.Enumerable.ToDictionary((AiscBases.DesignCodePartType[])System.Enum.GetValues(typeof(AiscBases.DesignCodePartType)), t => t, t => System.Linq.Enumerable.ToDictionary(Members, m => m, m => m.Parts[t]));

        /// <summary>
        /// The weak-axis stiffness of each member, worked out by the design.
        /// </summary>
        public System.Collections.Generic.Dictionary<SteelDesignMember, float> FrameProperties { get; } = new System.Collections.Generic.Dictionary<SteelDesignMember, float>();

        public System.Collections.Generic.Dictionary<SteelDesignMember, System.Collections.Generic.List<float>> BracingLocations { get; } = new System.Collections.Generic.Dictionary<SteelDesignMember, System.Collections.Generic.List<float>>();

        /// <summary>
        /// The container as the code's design data and as the result container.
        /// </summary>
        public SteelFrameResultContainer DesignCodeBase => this;

        public SteelFrameResultContainer ResultContainer => this;

        /// <summary>
        /// Works out the members' stresses before their design.
        /// </summary>
        public void TakeToRam()
        {
            foreach (var member in Members)
                member.CalculateStress();
        }

        /// <summary>
        /// Orders each member's results, the governing one first.
        /// </summary>
        public void CalculateResultContainers()
        {
            foreach (var member in Members)
                member.Results.NormalizeWith();
        }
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

        /// <summary>
        /// The table of the frame's AISC 360-16 checks (CalculateAisc): its columns hold the
        /// governing capacities.
        /// </summary>
        public AiscBases.CodeLibResultHeaderBase ResultHeaders { get; set; }

        /// <summary>
        /// Whether CalculateAisc keeps every design result or only each column's governing
        /// capacities.
        /// </summary>
        public ResultContainer_Options resultcontainer_OPTION { get; set; }

        /// <summary>
        /// The paths of the table's values: the frame's section, then each capacity's.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<string, int>> Section_CapPaths { get; set; }

        /// <summary>
        /// The column's governing capacities take those of the location's copy.
        /// </summary>
        private void updatecapacityvalues(AiscBases.SteelFrameAiscTestLocationResult location, AiscBases.IResultHeaderCodeLib header, AiscBases.IResultHeaderCodeLib locationheader)
        {
            for (int m = 0; m < header.Capacities.Length; m++)
                header.Capacities[m].SetValue(location, locationheader.Capacities[m].Part);
        }
    }
}

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public enum ResultContainer_Options
    {
        AllResults,
        OnlyMax,
    }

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
