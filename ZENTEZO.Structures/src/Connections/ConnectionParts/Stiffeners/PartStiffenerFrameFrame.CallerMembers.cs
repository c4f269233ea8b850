namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Values the callers of PartStiffenerFrameFrame set and read under these names.
    public partial class PartStiffenerFrameFrame
    {
        public double Lenght { get; set; }

        public int Width { get; set; }
    }
}
