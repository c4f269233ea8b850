using System;
using System.Globalization;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// A point (or offset) of a purlin connection, in the connection's or a frame's coordinates.
    /// </summary>
    public struct Point3d
    {
        public double X;
        public double Y;
        public double Z;

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// The origin.
        /// </summary>
        public static Point3d O => new Point3d(0, 0, 0);

        public static implicit operator Vector3d(Point3d p) => new Vector3d(p.X, p.Y, p.Z);

        public static implicit operator Point3d(Vector3d v) => new Point3d(v.X, v.Y, v.Z);

        public static Point3d operator +(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Point3d operator -(Point3d a, Point3d b) => new Point3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static Point3d operator +(Vector3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Point3d operator +(Point3d a, Vector3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        /// <summary>
        /// Turns the point about the center by the Euler angles (about X, then Y, then Z), in the
        /// axes of a purlin connection: Y into its (first) purlin from the main frame, Z the
        /// purlin's Z, X across them (Y x Z).
        /// </summary>
        public void Transform(Point3d center, Euler euler, DetailBase connection)
        {
            Point3d turned = center + euler.Rotate(this - center);
            var main = (connection as PurlinConnectionBase)?.MainFrame ?? (connection as PurlinDoubleConnectionBase)?.MainFrame;
            var purlin = (connection as PurlinConnectionBase)?.SubFrame ?? (connection as PurlinDoubleConnectionBase)?.SubFrame1;
            if (main == null || purlin == null)
            {
                this = turned;
                return;
            }
            var y = main.LengthTo(purlin.StartPoint).Length <= main.LengthTo(purlin.EndPoint).Length ? purlin.DirectionX : -purlin.DirectionX;
            var z = purlin.DirectionZ;
            this = y.Cross(z) * turned.X + y * turned.Y + z * turned.Z;
        }
    }

    public static class Point3dExtensions
    {
        /// <summary>
        /// The vector turned about the center by the Euler angles.
        /// </summary>
        public static Vector3d Transform(this Vector3d v, Point3d center, Euler euler, DetailBase connection)
        {
            Point3d p = v;
            p.Transform(center, euler, connection);
            return p;
        }
    }

    /// <summary>
    /// Rotation angles about the X, Y and Z axes, in radians.
    /// </summary>
    public struct Euler
    {
        public double X;
        public double Y;
        public double Z;

        public Euler(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// The point turned about X, then Y, then Z.
        /// </summary>
        public Point3d Rotate(Point3d p)
        {
            double cx = Math.Cos(X), sx = Math.Sin(X), cy = Math.Cos(Y), sy = Math.Sin(Y), cz = Math.Cos(Z), sz = Math.Sin(Z);
            var y1 = p.Y * cx - p.Z * sx;
            var z1 = p.Y * sx + p.Z * cx;
            var x2 = p.X * cy + z1 * sy;
            var z2 = -p.X * sy + z1 * cy;
            return new Point3d(x2 * cz - y1 * sz, x2 * sz + y1 * cz, z2);
        }
    }

    /// <summary>
    /// End of a frame a cut or part is made at.
    /// </summary>
    public enum FrameEnds
    {
        Start,
        End,
    }

    /// <summary>
    /// An angle profile: leg sizes Z (long) and Y (short) and thickness T.
    /// </summary>
    public class AngleProfile
    {
        public string Name { get; set; }
        public double Z { get; set; }
        public double Y { get; set; }
        public double T { get; set; }
    }

    /// <summary>
    /// Steel profiles by name.
    /// </summary>
    public static class SteelSection
    {
        /// <summary>
        /// The angle named like "L150X100X15": legs 150 and 100, thickness 15 (an equal angle
        /// may name one leg only, "L100X10").
        /// </summary>
        public static AngleProfile GetAngleProfile(string name)
        {
            var parts = name.TrimStart('L', 'l').Split('X', 'x');
            var values = Array.ConvertAll(parts, x => double.Parse(x, CultureInfo.InvariantCulture));
            if (values.Length == 2)
                return new AngleProfile { Name = name, Z = values[0], Y = values[0], T = values[1] };
            return new AngleProfile { Name = name, Z = values[0], Y = values[1], T = values[2] };
        }
    }

    /// <summary>
    /// Sizes of a frame's section as the purlin connections read them.
    /// </summary>
    public class PurlinSectionProperties
    {
        /// <summary>
        /// Height, flange width and web thickness.
        /// </summary>
        public double h { get; set; }
        public double bf { get; set; }
        public double tw { get; set; }

        /// <summary>
        /// Top point of the section (at its upper edge, on its axis).
        /// </summary>
        public Point3d YMaxPnt => new Point3d(0, h / 2, 0);
    }
}

namespace CoreApi
{
    /// <summary>
    /// Geometry helpers of the purlin connections.
    /// </summary>
    public static class FuncLib
    {
        /// <summary>
        /// A plane through three points, at a level relative to the plane.
        /// </summary>
        public class Plane
        {
            public Plane(ZENTEZO.Structures.Connections.PurlinConnections.PlaneLevelType level,
                ZENTEZO.Structures.Connections.PurlinConnections.Point3d p1,
                ZENTEZO.Structures.Connections.PurlinConnections.Point3d p2,
                ZENTEZO.Structures.Connections.PurlinConnections.Point3d p3)
            {
                Level = level;
                P1 = p1;
                P2 = p2;
                P3 = p3;
            }

            public ZENTEZO.Structures.Connections.PurlinConnections.PlaneLevelType Level { get; }
            public ZENTEZO.Structures.Connections.PurlinConnections.Point3d P1 { get; }
            public ZENTEZO.Structures.Connections.PurlinConnections.Point3d P2 { get; }
            public ZENTEZO.Structures.Connections.PurlinConnections.Point3d P3 { get; }

            /// <summary>
            /// The global XY plane.
            /// </summary>
            public static Plane XY => new Plane(ZENTEZO.Structures.Connections.PurlinConnections.PlaneLevelType.OnPlane,
                new ZENTEZO.Structures.Connections.PurlinConnections.Point3d(1, 0, 0),
                new ZENTEZO.Structures.Connections.PurlinConnections.Point3d(0, 1, 0),
                new ZENTEZO.Structures.Connections.PurlinConnections.Point3d(0, 0, 0));

            /// <summary>
            /// The plane as origin (the third point) and axes towards the first and second points.
            /// </summary>
            public static implicit operator ZENTEZO.Graphics.Plane(Plane p)
            {
                ZENTEZO.Graphics.Vector3d o = p.P3, a = p.P1, b = p.P2;
                var x = a - o;
                var y = b - o;
                return new ZENTEZO.Graphics.Plane(new[] { o.X, o.Y, o.Z }, new[] { x.X, x.Y, x.Z }, new[] { y.X, y.Y, y.Z });
            }
        }
    }
}
