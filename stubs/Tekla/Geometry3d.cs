// Stand-in for the Tekla Structures Open API: the points, vectors and coordinate systems the
// exporter passes to the model objects.
namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public Point()
        {
        }

        public Point(double X, double Y, double Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public override string ToString() => "(" + X + ", " + Y + ", " + Z + ")";
    }

    public class Vector : Point
    {
        public Vector()
        {
        }

        public Vector(double X, double Y, double Z)
            : base(X, Y, Z)
        {
        }
    }
}
