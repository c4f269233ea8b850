using System;

namespace ZENTEZO.Graphics {
    /// <summary>A ray (or line when Infinite) from Origin along Direction.</summary>
    [Serializable]
    public struct RayD {
        public Vector3d Origin;
        public Vector3d Direction;
        public bool Infinite;
        /// <summary>Length of the ray; 0 when not bounded.</summary>
        public double mLength;

        public RayD(Vector3d origin, Vector3d direction) {
            Origin = origin;
            Direction = direction;
            Infinite = false;
            mLength = 0;
        }

        public RayD(Vector3d origin, Vector3d direction, double length) : this(origin, direction) {
            mLength = length;
        }

        /// <summary>The part of the ray between parameters start and end, kept as origin moved to start and length end - start.</summary>
        public RayD(Vector3d origin, Vector3d direction, double start, double end) : this(origin + direction * start, direction, end - start) { }

        public Vector3d Start => Origin;
        public Vector3d Position => Origin;
        public Vector3d Source => Origin;
        public Vector3d Location => Origin;
        public Vector3d Point1 => Origin;
        public Vector3d GetDirection() => Direction.Normalize();
        public Vector3d Vector1 => Direction;
        /// <summary>A direction square to the ray's.</summary>
        public Vector3d Vector2 => Direction.GetPerpendicular();

        public static RayD CreateRayFromPoint(Vector3d origin, Vector3d direction) => new RayD(origin, direction);
        public static RayD FromPoints(Vector3d from, Vector3d to) => new RayD(from, to - from, (to - from).Length);

        public Vector3d GetPoint(double t) => Origin + Direction * t;
        public Vector3d PointD(double t) => GetPoint(t);
        /// <summary>The ray pointing the other way from the same origin.</summary>
        public RayD Flip() => new RayD(Origin, -Direction, mLength) { Infinite = Infinite };
        public RayD GetReverse() => Flip();

        /// <summary>The shortest segment between this ray's line and the other's, from this line to the
        /// other (for parallel lines, from the origin).</summary>
        public RayD ShortestDistanceBetweenLines(RayD other) {
            var w = Origin - other.Origin;
            double a = Direction.Dot(Direction), b = Direction.Dot(other.Direction), c = other.Direction.Dot(other.Direction);
            double d = Direction.Dot(w), e = other.Direction.Dot(w);
            double den = a * c - b * b;
            double t = Math.Abs(den) < 1e-12 * a * c ? 0 : (b * e - c * d) / den;
            var p = GetPoint(t);
            return FromPoints(p, other.ClosestPointTo(p));
        }

        /// <summary>Parameter t at which the ray reaches height z.</summary>
        public double GetScaleAtPlaneZ(double z) => (z - Origin.z) / Direction.z;

        /// <summary>Point of the ray's line closest to p.</summary>
        public Vector3d ClosestPointTo(Vector3d p) => Origin + Direction * ((p - Origin).Dot(Direction) / Direction.LengthSquared);

        /// <summary>Ray parameter where the ray enters the sphere (0 when it starts inside); null when it misses.</summary>
        public double? Intersect(BoundingSphereD sphere) {
            var m = Origin - sphere.Center;
            double a = Direction.Dot(Direction), b = m.Dot(Direction), c = m.Dot(m) - sphere.Radius * sphere.Radius;
            if (c <= 0) return 0;
            if (b > 0) return null;
            double disc = b * b - a * c;
            if (disc < 0) return null;
            return (-b - Math.Sqrt(disc)) / a;
        }

        /// <summary>Closest point on this ray's line to the other ray's line; null when parallel.</summary>
        public Vector3d? Intersection(RayD other) => Vector3d.FindIntersectionForLines(Origin, Origin + Direction, other.Origin, other.Origin + other.Direction);
    }
}
