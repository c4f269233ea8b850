using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    // The solid's centre, a move, and a round bar's body (ZENTEZO.Structures's SteelPlate draws its centre line so).
    public partial class Solid
    {
        /// <summary>
        /// The mean of the corners of the solid's faces.
        /// </summary>
        public Vector3d centroid
        {
            get
            {
                var points = Faces.SelectMany(f => f.Bound.Points).ToArray();
                return points.Length == 0 ? new Vector3d() : points.Aggregate(new Vector3d(), (s, p) => s + p) / points.Length;
            }
        }

        /// <summary>
        /// Moves the solid by the vector from the first point to the second.
        /// </summary>
        public void move(Vector3d from, Vector3d to)
        {
            Move(to - from);
            Faces = Faces;
        }

        /// <summary>
        /// The cylinder's body: a 16-sided prism round its axis (moved across by its offset).
        /// The centre is where the body's middle stands: the body is moved there.
        /// </summary>
        public static Solid CreateCylinder(Cylinder cylinder, Vector3d center)
        {
            var axis = (cylinder.End - cylinder.Start).Normalize();
            var u = axis.Cross(Math.Abs(axis.z) < 0.9 ? new Vector3d(0, 0, 1) : new Vector3d(1, 0, 0)).Normalize();
            var v = axis.Cross(u);
            var start = cylinder.Start + u * cylinder.Offset.Y + v * cylinder.Offset.Z;
            var ring = Enumerable.Range(0, 16).Select(i => start + u * (cylinder.Radius * Math.Cos(i * Math.PI / 8)) + v * (cylinder.Radius * Math.Sin(i * Math.PI / 8))).ToArray();
            var solid = CreateExtrudeSolid(ring, axis, cylinder.Start.DistanceTo(cylinder.End));
            solid.move((cylinder.Start + cylinder.End) / 2, center);
            return solid;
        }
    }

    /// <summary>
    /// A round bar of the radius from the start to the end point, its axis offset across it.
    /// </summary>
    public class Cylinder
    {
        public Cylinder(double radius, Vector3d start, Vector3d end, ProfileCenterOffset offset)
        {
            Radius = radius;
            Start = start;
            End = end;
            Offset = offset;
        }

        public double Radius { get; }
        public Vector3d Start { get; }
        public Vector3d End { get; }
        public ProfileCenterOffset Offset { get; }
    }

    /// <summary>
    /// The offset of a section's centre from its axis line (along the section's y and z), with the
    /// number of the section point the axis runs through (kept with it).
    /// </summary>
    public class ProfileCenterOffset
    {
        public ProfileCenterOffset(double y, double z, int xposition = 5)
        {
            Y = y;
            Z = z;
            XPosition = xposition;
        }

        public double Y { get; }
        public double Z { get; }
        public int XPosition { get; }
    }
}
