using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of Surface4Edge set and read under these names.
    public partial class Surface4Edge
    {
        public MoveInfo MoveInfo { get; set; }
    }
}
