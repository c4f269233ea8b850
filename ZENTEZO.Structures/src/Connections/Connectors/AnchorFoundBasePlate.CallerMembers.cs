using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of AnchorFoundBasePlate set and read under these names.
    public partial class AnchorFoundBasePlate
    {
        public int ColumnFlangeThickness { get; set; }

        public int ColumnMinSize { get; set; }

        public int CycleRadius { get; set; }

        public Vector3d Direction { get; set; }

        public int EdgeMinSize { get; set; }

        public bool IsCheckVersion4 { get; set; }

        public bool IsOnPlate { get; set; }
    }
}
