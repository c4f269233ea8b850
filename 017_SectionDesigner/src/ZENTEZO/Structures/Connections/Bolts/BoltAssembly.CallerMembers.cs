namespace ZENTEZO.Structures.Connections.Bolts
{
    // Values the callers of BoltAssembly set and read under these names.
    public partial class BoltAssembly
    {
        public BoltAssembly Standart { get; set; }
    }
}
