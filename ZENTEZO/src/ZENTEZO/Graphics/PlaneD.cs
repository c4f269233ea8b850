using System;

namespace ZENTEZO.Graphics {
    /// <summary>An oriented plane: a point on it, its unit normal and an in-plane axis.</summary>
    [Serializable]
    public struct PlaneD {
        public Vector3d Origin;
        public Vector3d Normal;
        /// <summary>First in-plane axis (unit).</summary>
        public Vector3d Vector1;

        public PlaneD(Vector3d origin, Vector3d normal) {
            Origin = origin;
            Normal = normal.Normalize();
            Vector1 = Normal.GetPerpendicular();
        }

        /// <summary>The plane through three points; the normal follows p0→p1→p2 counter-clockwise.</summary>
        public PlaneD(Vector3d p0, Vector3d p1, Vector3d p2) {
            Origin = p0;
            Normal = (p1 - p0).Cross(p2 - p0).Normalize();
            Vector1 = (p1 - p0).Normalize();
        }

        /// <summary>The plane a·x + b·y + c·z + d = 0.</summary>
        public PlaneD(double a, double b, double c, double d) {
            var n = new Vector3d(a, b, c);
            double l = n.Length;
            Normal = n / l;
            Origin = Normal * (-d / l);
            Vector1 = Normal.GetPerpendicular();
        }

        public double A => Normal.x;
        public double B => Normal.y;
        public double C => Normal.z;
        public double D => -Normal.Dot(Origin);
        public double dA => A;
        public double dB => B;
        public double dC => C;

        public Vector3d GetNormalVector() => Normal;
        /// <summary>The plane's own point (its origin).</summary>
        public Vector3d GetPoint1() => Origin;

        public bool IsZero => Normal.LengthSquared == 0;
        public bool IsValid(double tolerance) => Normal.IsValid() && Normal.Length > tolerance;

        /// <summary>Signed distance of p (positive on the normal side).</summary>
        public double Distance(Vector3d p) => (p - Origin).Dot(Normal);
        public double GetDistance(Vector3d p) => Distance(p);
        public double iDistance(Vector3d p) => Distance(p);
        public bool IsInfrontOfPlane(Vector3d p) => Distance(p) > 0;

        /// <summary>Foot of the perpendicular from p.</summary>
        public Vector3d ClosestPointTo(Vector3d p) => p - Normal * Distance(p);
        public Vector3d GetClosestPointTo(Vector3d p) => ClosestPointTo(p);
        /// <summary>p projected onto the plane.</summary>
        public Vector3d this[Vector3d p] => ClosestPointTo(p);

        /// <summary>Intersection of the line through p0 and p1 with the plane; false when they are parallel.</summary>
        public bool IntersectLine(Vector3d p0, Vector3d p1, out Vector3d point) {
            var d = p1 - p0;
            double den = d.Dot(Normal);
            if (Math.Abs(den) < 1e-12) {
                point = p0;
                return false;
            }
            point = p0 + d * (-Distance(p0) / den);
            return true;
        }

        public static PlaneD CreateFromPointNormal(Vector3d point, Vector3d normal) => new PlaneD(point, normal);
    }
}
