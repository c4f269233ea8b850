namespace ZENTEZO.Structures.Connections
{
    // Values the callers of ConnectionCreaterParameterBase set and read under these names.
    public partial class ConnectionCreaterParameterBase
    {
        public bool IsValid { get; set; }
    }
}
