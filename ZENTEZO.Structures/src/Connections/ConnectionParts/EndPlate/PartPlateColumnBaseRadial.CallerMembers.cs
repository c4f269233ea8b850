using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateColumnBaseRadial set and read under these names.
    public partial class PartPlateColumnBaseRadial
    {
        public float Height { get; set; }

        public bool IsStartNode { get; set; }

        public float Margin { get; set; }

        public bool Visible { get; set; }

        public double Width { get; set; }
    }
}
