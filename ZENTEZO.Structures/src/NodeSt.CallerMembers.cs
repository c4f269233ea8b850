using System.Linq;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures
{
    // Values the callers of NodeSt set and read under these names.
    public partial class NodeSt
    {
        /// <summary>
        /// The members that meet at the node.
        /// </summary>
        public Frame[] ConnectedFrames => StructureElements.OfType<Frame>().ToArray();

        public bool IsFeUsed { get; set; }

        public bool IsSelected { get; set; }

        public SteelBeamType Type { get; set; }

        public bool isgridpoint { get; set; }

        /// <summary>
        /// Where the node stands.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d Coordinates => NodeLocation;

        /// <summary>
        /// The node's number in the analysis model.
        /// </summary>
        public int integerUid => NodeFeId;

        /// <summary>
        /// The second element at the node (the support beside the first), else the first (the
        /// one welded there).
        /// </summary>
        public StructureElement SecondSupportOrWeldedFit => StructureElements.Length > 1 ? StructureElements[1] : StructureElements.FirstOrDefault();
    }
}
