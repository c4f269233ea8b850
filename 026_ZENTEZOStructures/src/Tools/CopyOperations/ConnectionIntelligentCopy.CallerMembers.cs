namespace ZENTEZO.Structures.Tools.CopyOperations
{
    // Values the callers of ConnectionIntelligentCopy set and read under these names.
    public partial class ConnectionIntelligentCopy
    {
        public int match { get; set; }

        public int matchbool { get; set; }
    }
}
