using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.Foundations
{
    // Values the callers of ConnectionCFCircleBase set and read under these names.
    public partial class ConnectionCFCircleBase
    {
        public PartGussetRectangleForPipe[] GussetPlates { get; set; }

        public ConctraintFeedBack feedback { get; set; }
    }
}
