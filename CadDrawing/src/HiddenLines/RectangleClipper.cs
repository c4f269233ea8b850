/*
 * Clips a 2D segment to an axis-aligned rectangle with the Cohen–Sutherland method. Each end gets
 * a four-bit outcode for the sides it lies beyond. The loop then accepts the segment, rejects it,
 * or slides one outside end onto a rectangle edge and tries again.
 */
using ZENTEZO.Graphics;

namespace CadDrawing.HiddenLines
{
    public class ClipperBound
    {
        public double Left;
        public double Right;
        public double Bottom;
        public double Top;
    }
    public class RectangleClipper
    {
        const byte INSIDE = 0; // 0000
        const byte LEFT = 1;   // 0001
        const byte RIGHT = 2;  // 0010
        const byte BOTTOM = 4; // 0100
        const byte TOP = 8;    // 1000

        /// <summary>
        /// Example: for a bound of 0 to 10 on both axes, the point (-1,-1) gets LEFT | BOTTOM = 5.
        /// Left and right exclude each other, and so do bottom and top.
        /// </summary>
        private static byte ComputeOutCode(ClipperBound bound, double x, double y)
        {
            byte code = INSIDE;
            if (x < bound.Left) code |= LEFT;
            else if (x > bound.Right) code |= RIGHT;
            if (y < bound.Bottom) code |= BOTTOM;
            else if (y > bound.Top) code |= TOP;
            return code;
        }




        public static bool CohenSutherlandLineClip(ClipperBound extents, Vector2d p0, Vector2d p1,out Vector2d res1,out Vector2d res2)
        {
            double x0 = p0.x, y0 = p0.y, x1 = p1.x, y1 = p1.y;
            byte code0 = ComputeOutCode(extents, x0, y0), code1 = ComputeOutCode(extents, x1, y1);
            // The outputs start as the given ends, which they still are when the segment is
            // rejected.
            res1 = p0;
            res2 = p1;
            while (true)
            {
                // Both ends are inside, so the current, possibly moved, ends are the clipped
                // segment.
                if ((code0 | code1) == 0)
                {
                    res1 = new Vector2d(x0, y0);
                    res2 = new Vector2d(x1, y1);
                    return true;
                }
                // Both ends lie beyond the same side, so no part of the segment can be inside.
                if ((code0 & code1) != 0)
                    return false;
                // An outside end is moved, the first end taking precedence. The sides are tried
                // top, bottom, right, then left. Example: with a bound of 0 to 10, (-5,5) to (5,5)
                // moves (-5,5) to (0,5), whose code is 0, so the result is (0,5) to (5,5).
                byte outcode = code0 != 0 ? code0 : code1;
                double x, y;
                if ((outcode & TOP) != 0) { x = x0 + (x1 - x0) * (extents.Top - y0) / (y1 - y0); y = extents.Top; }
                else if ((outcode & BOTTOM) != 0) { x = x0 + (x1 - x0) * (extents.Bottom - y0) / (y1 - y0); y = extents.Bottom; }
                else if ((outcode & RIGHT) != 0) { y = y0 + (y1 - y0) * (extents.Right - x0) / (x1 - x0); x = extents.Right; }
                else { y = y0 + (y1 - y0) * (extents.Left - x0) / (x1 - x0); x = extents.Left; }
                if (outcode == code0) { x0 = x; y0 = y; code0 = ComputeOutCode(extents, x0, y0); }
                else { x1 = x; y1 = y; code1 = ComputeOutCode(extents, x1, y1); }
            }
        }
    }
}
