using ZENTEZO.Structures;

namespace ZENTEZO.Structures.CopyOperations
{
    // Values the callers of Copyer set and read under these names.
    public partial class Copyer
    {
        public Structure structure { get; set; }
    }
}
