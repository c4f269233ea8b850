namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    // Values the callers of AnchorShapeBase set and read under these names.
    public partial class AnchorShapeBase
    {
        public double Elevation { get; set; }

        public bool IsEmbedded { get; set; }

        public double Thickness { get; set; }

        public double Width { get; set; }
    }
}
