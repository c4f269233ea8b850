using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutSolid set and read under these names.
    public partial class CutSolid
    {
        public bool AutoApplyCut { get; set; }

        public IContainModel CuttedElement { get; set; }

    }
}
