using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of ShearPlateAsık set and read under these names.
    public partial class ShearPlateAsık
    {
        public Plane Plane { get; set; }
    }
}
