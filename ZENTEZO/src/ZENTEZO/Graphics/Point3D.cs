using System;

namespace ZENTEZO.Graphics {
    /// <summary>Point measures.</summary>
    public static class Point3D {
        /// <summary>Distance from p to the line through linePoint along direction.</summary>
        public static float PointDistanceLine(Vector3f p, Vector3f linePoint, Vector3f direction) =>
            Vector3f.Cross(p - linePoint, direction).Length / direction.Length;
    }
}
