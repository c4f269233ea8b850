using System;
using ZENTEZO.Graphics;

namespace Geometry2D
{
    /// <summary>
    /// Plane geometry helpers of the section outlines.
    /// </summary>
    public static class Geometry2DAnalysis
    {
        /// <summary>
        /// The point at distance r from center in the direction angle (degrees, from +X towards
        /// +Y): center (0, 0), r 10 and angle 90 give (0, 10).
        /// </summary>
        public static Vector2d ToPolarCoordinatesR(Vector2d center, double r, double angle)
        {
            double a = angle * Math.PI / 180.0;
            return new Vector2d(center.X + r * Math.Cos(a), center.Y + r * Math.Sin(a));
        }
    }
}
