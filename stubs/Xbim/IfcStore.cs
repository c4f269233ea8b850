// Small stand-in for the Xbim IFC toolkit, written for this program: the IFC model type that
// 026's BimExporter keeps as a field and BimModelAlıcı takes as a parameter (no member of it is
// called anywhere).
namespace Xbim.Ifc
{
    public class IfcStore
    {
    }
}
