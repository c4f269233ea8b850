using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Geometry helpers the connection parts call by these names: axes, units and cross products.
    /// </summary>
    public static class Geometry3d
    {
        /// <summary>
        /// Local axis of a member along which a point is projected (X: the member axis).
        /// </summary>
        public enum CoordinateAxis
        {
            X,
        }

        public static class VectorAlgebra
        {
            public static Vector3d Unit(Vector3d v) => v.Normalize();

            public static Vector3d Vector3dCross(Vector3d a, Vector3d b) => a.Cross(b);
        }
    }

    /// <summary>
    /// Directions in the global XY plane.
    /// </summary>
    public static class Vector3dVXVY
    {
        /// <summary>
        /// The horizontal direction perpendicular to direction (direction x Z), of the given
        /// length; a vertical direction gives the global X axis.
        /// </summary>
        public static Vector3d CrossArbitraryWithXY(Vector3d direction, double length)
        {
            var v = direction.Cross(Vector3d.ZAxis);
            if (v.Length < 1e-9) v = Vector3d.XAxis;
            return v.Normalize() * length;
        }

        /// <summary>
        /// The unit vector of v with its Y part only (the Y axis, signed as v).
        /// </summary>
        public static Vector3d AlongY(Vector3d v)
        {
            return new Vector3d(0, v.y >= 0 ? 1 : -1, 0);
        }
    }

    /// <summary>
    /// Where a point lies with respect to a plane.
    /// </summary>
    public enum PositionStatus
    {
        On,
        Front,
        Back,
    }

    /// <summary>
    /// A plane of a member's net model: the coefficients a, b, c, d of ax + by + cz + d = 0.
    /// </summary>
    public class NetModelPlane
    {
        public double[] Plane { get; }

        public NetModelPlane(Vector3d point, Vector3d normal)
        {
            normal = normal.Normalize();
            Plane = new[] { normal.x, normal.y, normal.z, -normal.Dot(point) };
        }

        public Vector3d GetNormal => new Vector3d(Plane[0], Plane[1], Plane[2]);

        public Vector3d GetClosestPointTo(Vector3d point, Geometry3d.CoordinateAxis axis)
        {
            var n = GetNormal;
            return point - n * (n.Dot(point) + Plane[3]);
        }

        public PositionStatus PositionOnPlane(Vector3d point)
        {
            var d = GetNormal.Dot(point) + Plane[3];
            return Math.Abs(d) < 1e-3 ? PositionStatus.On : d > 0 ? PositionStatus.Front : PositionStatus.Back;
        }
    }

    /// <summary>
    /// The side planes of a member's section box along the member.
    /// </summary>
    public class FrameNetModel
    {
        public NetModelPlane[] Planes { get; }

        public FrameNetModel(Frame frame)
        {
            var mid = (frame.DrawStart + frame.DrawEnd) / 2;
            var y = frame.DirectionY;
            var z = frame.DirectionZ;
            Planes = new[]
            {
                new NetModelPlane(mid + y * (frame.Width / 2), y),
                new NetModelPlane(mid - y * (frame.Width / 2), -y),
                new NetModelPlane(mid + z * (frame.Height / 2), z),
                new NetModelPlane(mid - z * (frame.Height / 2), -z),
            };
        }
    }

    public static class ConnectionGeometryExtensions
    {
        public static double ToRad(this double degree) => degree * Math.PI / 180.0;

        public static double ToDeg(this double radian) => radian * 180.0 / Math.PI;

        /// <summary>
        /// Angle between the vectors (radians) and the normal of the plane they span (a x b).
        /// </summary>
        public static double AngleFrom(this Vector3d a, Vector3d b, out Vector3d normal)
        {
            normal = a.Cross(b);
            return a.Angle(b);
        }

        /// <summary>
        /// The vector is (nearly) zero.
        /// </summary>
        public static bool astezero(this Vector3d v) => v.Length < 1e-9;

        /// <summary>
        /// The vector from this point to p.
        /// </summary>
        public static Vector3d LengthTo(this Vector3d point, Vector3d p) => p - point;

        /// <summary>
        /// The point of the member's axis line nearest to p.
        /// </summary>
        public static Vector3d GetClosestPointTo(this Frame frame, Vector3d p, Geometry3d.CoordinateAxis axis)
        {
            var d = frame.ElementVector;
            var l2 = d.Dot(d);
            if (l2 < 1e-12) return frame.DrawStart;
            return frame.DrawStart + d * ((p - frame.DrawStart).Dot(d) / l2);
        }

        public static Vector3d GetProjectedPointTo(this Frame frame, Vector3d p, Geometry3d.CoordinateAxis axis) => frame.GetClosestPointTo(p, axis);

        /// <summary>
        /// The vector from the member's axis to p (perpendicular to the member).
        /// </summary>
        public static Vector3d LengthTo(this Frame frame, Vector3d p) => p - frame.GetClosestPointTo(p, Geometry3d.CoordinateAxis.X);

        public static FrameNetModel GetNetModel(this Frame frame) => new FrameNetModel(frame);

        /// <summary>
        /// Rotates the member's section about its axis by the angle.
        /// </summary>
        public static void ApplyGlobalRotation(this Frame frame, float angle, Vector3d yaxis)
        {
            frame.RotationAngle = angle;
        }
    }
}
