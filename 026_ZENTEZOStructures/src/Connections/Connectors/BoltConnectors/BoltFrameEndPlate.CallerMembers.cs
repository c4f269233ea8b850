namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameEndPlate set and read under these names.
    public partial class BoltFrameEndPlate
    {
        public int ColumnVerticalPlacement { get; set; }

        public int Id { get; set; }

        public bool IsfullLenght { get; set; }

        public float VerticalColumnGage { get; set; }

        public int VerticalGage { get; set; }

        public int VerticalPlacement { get; set; }
    }
}
