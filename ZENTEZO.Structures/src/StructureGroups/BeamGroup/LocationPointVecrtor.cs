using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;

namespace ZENTEZO.Geometry
{
    /// <summary>
    /// The placement of a member in a group: its two end points, its two cross directions, the side
    /// planes it is aligned to and the sheet length its mesh follows.
    /// </summary>
    public class LocationPointVecrtor
    {
        readonly List<LocationPoint> childpoints = new List<LocationPoint>();

        public LocationPointVecrtor(Vector3d p1, Vector3d p2)
        {
            P1 = new LocationPoint(p1);
            P2 = new LocationPoint(p2);
        }

        public LocationPoint P1 { get; }

        public LocationPoint P2 { get; }

        public Vector3d Start => P1.ToVector3d();

        public Vector3d End => P2.ToVector3d();

        public Vector3d Direction { get; set; }

        public Vector3d Direction2 { get; set; }

        /// <summary>
        /// Length of the sheets the member's mesh is divided by.
        /// </summary>
        public double SheetingLength { get; private set; }

        public void Aling(PlaneAlingType plane, bool force)
        {
            Aling(plane, 0, force);
        }

        /// <summary>
        /// Aligns the member to a side plane of its section, at the given offset from it; force
        /// replaces an alignment to the same plane made before.
        /// </summary>
        public void Aling(PlaneAlingType plane, float ofset, bool force)
        {
            if (force)
                childpoints.RemoveAll(p => p.Plane == plane);
            else if (childpoints.Any(p => p.Plane == plane))
                return;
            childpoints.Add(new LocationPoint(Start) { Plane = plane, Ofset = ofset, Direction = Direction });
        }

        public void SheetingMeashOfset(double sheetlength)
        {
            SheetingLength = sheetlength;
        }

        /// <summary>
        /// The alignment points of the member in the given side plane.
        /// </summary>
        public List<LocationPoint> GetChildPointsInPlane(PlaneAlingType plane)
        {
            return childpoints.Where(p => p.Plane == plane).ToList();
        }
    }

    /// <summary>
    /// A point of a member's placement; points at the same position are equal.
    /// </summary>
    public class LocationPoint
    {
        readonly Vector3d point;

        public LocationPoint(Vector3d point)
        {
            this.point = point;
        }

        public PlaneAlingType? Plane { get; set; }

        public float Ofset { get; set; }

        public Vector3d Direction { get; set; }

        public Vector3d ToVector3d() => point;

        public static bool operator ==(LocationPoint a, LocationPoint b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return (a.point - b.point).Length == 0;
        }

        public static bool operator !=(LocationPoint a, LocationPoint b) => !(a == b);

        public override bool Equals(object obj) => obj is LocationPoint p && this == p;

        public override int GetHashCode() => point.GetHashCode();
    }

    public static class PLane
    {
        public static class Vector3dTransform
        {
            /// <summary>
            /// Axis directions of one-dimensional profiles.
            /// </summary>
            public static class OneD
            {
                public static readonly Vector3d W = new Vector3d(0, 0, 1);
            }
        }
    }
}
