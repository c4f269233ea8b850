using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of ShearPlateAsık set and read under these names.
    public partial class ShearPlateAsık
    {
        public bool IsHeightVariable { get; set; }

        public string JsonTypeBilgisi { get; set; }

        public int WY { get; set; }

        public int Width { get; set; }
    }
}
