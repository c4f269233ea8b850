// Small stand-in for the Xbim IFC toolkit, written for this program: the direction that ZENTEZO.Structures's
// bolt connectors name as xbim.Geometry.Abstractions.IfcDirection, built from three components
// and read back through X, Y and Z.
namespace xbim.Geometry.Abstractions
{
    public class IfcDirection
    {
        public IfcDirection(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
