using System;

namespace ZENTEZO.Graphics {
    /// <summary>A sphere enclosing a drawable, used for quick clash and pick tests (null where an
    /// object has none).</summary>
    [Serializable]
    public class BoundingSphere {
        public Vector3d Center;
        public double Radius;

        public BoundingSphere() { }

        public BoundingSphere(Vector3d center, double radius) {
            Center = center;
            Radius = radius;
        }

        /// <summary>True when the two spheres overlap or touch.</summary>
        public bool Intersects(BoundingSphere other) => Center.DistanceTo(other.Center) <= Radius + other.Radius;
    }
}
