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
        /// <summary>
        /// Outcodes are bit flags, so a point can be outside on two sides at once. For example,
        /// LEFT | TOP gives 9.
        /// </summary>
        const byte INSIDE = 0; // 0000
        const byte LEFT = 1;   // 0001
        const byte RIGHT = 2;  // 0010
        const byte BOTTOM = 4; // 0100
        const byte TOP = 8;    // 1000

        private static byte ComputeOutCode(ClipperBound bound, double x, double y)
        {
            return 0;
        }




        /// <summary>
        /// Clips segment p0–p1 against the extents and passes the resulting end points back through
        /// res1 and res2.
        /// </summary>
        public static bool CohenSutherlandLineClip(ClipperBound extents, Vector2d p0, Vector2d p1,out Vector2d res1,out Vector2d res2)
        {
            res1 = null;
            res2 = null;
            return true;

        }
    }
}
