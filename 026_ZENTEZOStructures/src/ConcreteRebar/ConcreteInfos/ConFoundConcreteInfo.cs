using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    /// <summary>
    /// Rebar data for a ConFound element: frame rebar entries from cover values, and surface rebar
    /// info from its cross-section.
    /// </summary>
    public partial class ConFoundConcreteInfo : ConcreteInfoBase
    {
    }
}
