using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    // Values the callers of Weld set and read under these names.
    public partial class Weld
    {
        public double DirsekRotation { get; set; }

        public bool FilletSizeFixed { get; set; }

        public double FilletSizeValue { get; set; }

        public PartPlateFrameEndRectangle ParentPart { get; set; }
    }
}
