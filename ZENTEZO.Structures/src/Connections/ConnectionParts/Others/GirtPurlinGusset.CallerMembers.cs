using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of GirtPurlinGusset set and read under these names.
    public partial class GirtPurlinGusset
    {
        public bool BaseOnWebLine { get; set; }

        public int BottomDeepnes { get; set; }

        public bool IsTaperRequired { get; set; }

        public Plane Plane { get; set; }

        public int Width { get; set; }
    }
}
