using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures
{
    // Values the callers of NodeSt set and read under these names.
    public partial class NodeSt
    {
        public Frame[] ConnectedFrames { get; set; }

        public bool IsFeUsed { get; set; }

        public bool IsSelected { get; set; }

        public SteelBeamType Type { get; set; }

        public bool isgridpoint { get; set; }

        /// <summary>
        /// Where the node stands.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d Coordinates => NodeLocation;
    }
}
