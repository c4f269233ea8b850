using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Values the callers of TrussColumnTopBracePlate set and read under these names.
    public partial class TrussColumnTopBracePlate
    {
        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        public int RotationApplyValue { get; set; }
    }
}
