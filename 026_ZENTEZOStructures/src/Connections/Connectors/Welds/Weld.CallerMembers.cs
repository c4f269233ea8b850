namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    // Values the callers of Weld set and read under these names.
    public partial class Weld
    {
        public double DirsekRotation { get; set; }
    }
}
