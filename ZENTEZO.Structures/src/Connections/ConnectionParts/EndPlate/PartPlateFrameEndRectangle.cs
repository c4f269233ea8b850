using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// Rectangular plate at the end of a member (end plates, base plates, cap plates).
    /// </summary>
    public partial class PartPlateFrameEndRectangle : PartPlate, IEndPlate, IRectanglePlate
    {
    }
}
