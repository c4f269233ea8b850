using System;
using ZENTEZO.Graphics;

// The plane, angle and alignment-curve types the shear plates' centre search is written with.
namespace ZENTEZO.Geometries
{
    /// <summary>
    /// An angle, kept in radians.
    /// </summary>
    public struct Angle
    {
        public double Radians;

        public static void FromDegrees(double degrees, out Angle angle)
        {
            angle = new Angle { Radians = degrees * Math.PI / 180 };
        }
    }

    /// <summary>
    /// A plane through Origin with its Normal, and its in-plane X axis XVec turned by an angle
    /// about the normal.
    /// </summary>
    public struct Plane
    {
        public Vector3d Origin;
        public Vector3d Normal;
        public Vector3d XVec;

        public Plane(Vector3d origin, Vector3d normal) : this(origin, normal, default(Angle)) { }

        public Plane(Vector3d origin, Vector3d normal, Angle angle)
        {
            Origin = origin;
            Normal = normal.Normalize();
            XVec = Normal.GetPerpendicular().Rotate(Normal, angle.Radians);
        }

        /// <summary>
        /// The plane with its X axis turned by the angle about its normal.
        /// </summary>
        public static Plane Rotate(Plane plane, Angle angle)
        {
            plane.XVec = plane.XVec.Rotate(plane.Normal, angle.Radians);
            return plane;
        }

        public static implicit operator PlaneD(Plane plane) => new PlaneD(plane.Origin, plane.Normal) { Vector1 = plane.XVec };
    }

    /// <summary>
    /// A curve of a horizontal alignment: its tangent at its end.
    /// </summary>
    public interface ICurveAligmentHorizontal
    {
        Vector3d LastTangent { get; }
    }
}
