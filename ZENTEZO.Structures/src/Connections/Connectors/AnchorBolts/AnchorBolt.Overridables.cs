using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Namings;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    // Members the subclasses of AnchorBolt override (their overrides name them), declared here.
    public abstract partial class AnchorBolt
    {
        internal abstract void SetAutoPositioning();
    }
}
