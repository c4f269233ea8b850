// Small stand-in for the Xbim IFC toolkit, written for this program: the IFC2x3 entity types that
// 026's BimExport classes name as parameter and return types (no member of them is called).
namespace Xbim.Ifc2x3.Kernel
{
    public class IfcProduct
    {
    }
}

namespace Xbim.Ifc2x3.ProductExtension
{
    public class IfcBuilding
    {
    }

    public class IfcBuildingStorey
    {
    }
}

namespace Xbim.Ifc2x3.RepresentationResource
{
    public class IfcProductRepresentation
    {
    }

    public class IfcProductDefinitionShape : IfcProductRepresentation
    {
    }
}

namespace Xbim.Ifc2x3.GeometryResource
{
    public class IfcCartesianPoint
    {
    }

    public class IfcDirection
    {
    }
}
