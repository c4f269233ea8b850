using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Values the callers of Part set and read under these names.
    public partial class Part
    {
        /// <summary>
        /// The part as its connection's record (Consistency) refers to it.
        /// </summary>
        public Part Ref => this;

        public bool ContainsSubElement { get; set; }

        public bool FaceRotated { get; set; }

        public Vector3d MainDirection { get; set; }

        public bool NeedsOffSetAfterUpdating { get; set; }

        public Vector3d Normal { get; set; }

        public bool StandartName { get; set; }

        public Vector3d TopDirection { get; set; }

        public int YAxis { get; set; }

        public FrameSteelMaterial _platematerial { get; set; }
    }
}
