using System;

namespace ZENTEZO.Graphics {
    /// <summary>An affine transform of the plane, built step by step: each step acts after the ones
    /// before it.</summary>
    [Serializable]
    public class Transformation {
        // p' = (a·x + b·y + tx, c·x + d·y + ty)
        double a = 1, b, c, d = 1, tx, ty;

        public void Translate(double dx, double dy) {
            tx += dx;
            ty += dy;
        }

        /// <summary>Adds a rotation by angle (radians, counter-clockwise) about center.</summary>
        public void RotateAt(double angle, Vector2f center) {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            double na = cos * a - sin * c, nb = cos * b - sin * d;
            double nc = sin * a + cos * c, nd = sin * b + cos * d;
            double x = tx - center.x, y = ty - center.y;
            tx = cos * x - sin * y + center.x;
            ty = sin * x + cos * y + center.y;
            a = na;
            b = nb;
            c = nc;
            d = nd;
        }

        public void Apply(ref Vector2d p) => p = new Vector2d(a * p.x + b * p.y + tx, c * p.x + d * p.y + ty);
    }
}
