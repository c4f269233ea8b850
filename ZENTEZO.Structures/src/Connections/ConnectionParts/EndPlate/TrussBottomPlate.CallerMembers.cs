using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of TrussBottomPlate set and read under these names.
    public partial class TrussBottomPlate
    {
        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        public bool IsParentXFlipped { get; set; }
    }
}
