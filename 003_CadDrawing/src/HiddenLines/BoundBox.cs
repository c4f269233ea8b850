using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// Three-dimensional box: Left/Right and Bottom/Top bound x and y, zmin/zmax bound z.
    /// </summary>
    public class BoxBound
    {
        public double Left, Right, Bottom, Top, zmin, zmax;
    }

    public class BoxClipper
    {
        /// <summary>
        /// Each side of the box has its own bit, so a point outside two sides sets both. For
        /// example, left and below gives 1|4 = 5, and 0 means inside all six sides. If the codes of
        /// both endpoints share a bit, the segment lies wholly outside that side.
        /// </summary>
        const byte INSIDE = 0; // 000000
        const byte LEFT = 1;   // 000001
        const byte RIGHT = 2;  // 000010
        const byte BOTTOM = 4; // 000100
        const byte TOP = 8;    // 001000
        const byte ZMİN = 16;
        const byte ZMAX = 32;

        // Compute the bit code for a point (x, y, z) against the box bound

        [MethodImpl(MethodImplOptions.NoInlining)]
        static byte ComputeOutCode(BoxBound e,
                double x, double y, double z)
        {
          

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vector3d> CohenSutherlandLineClip(BoxBound extents, Vector3d p0, Vector3d p1)
        {
           

            return null;
        }
    }
}
