using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the subclasses of PartPlateFrameEndRectangle override (their overrides name them), declared here.
    public partial class PartPlateFrameEndRectangle
    {
        protected virtual void SetupPlate() { }
    }
}
