using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class DeckFloorConcreteInfo : SurfaceConcreteInfoBase
    {

    }
}
