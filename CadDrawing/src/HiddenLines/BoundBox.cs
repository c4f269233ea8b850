/*
 * Clips a 3D segment to an axis-aligned box with the Cohen-Sutherland scheme. ComputeOutCode gives
 * each end a six-bit code of the box faces it lies beyond. CohenSutherlandLineClip then keeps
 * moving an outside end onto a face plane until both codes are zero or the two codes share a bit.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    public class BoxBound
    {
        /// <summary>
        /// Box limits; the clipper expects Left &lt;= Right, Bottom &lt;= Top and zmin &lt;= zmax.
        /// </summary>
        public double Left, Right, Bottom, Top, zmin, zmax;
    }

    public class BoxClipper
    {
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
            byte code = INSIDE;
            // On each axis at most one of the two bits can be set, because a value cannot be below
            // the minimum and above the maximum at once.
            if (x < e.Left) code |= LEFT; else if (x > e.Right) code |= RIGHT;
            if (y < e.Bottom) code |= BOTTOM; else if (y > e.Top) code |= TOP;
            if (z < e.zmin) code |= ZMİN; else if (z > e.zmax) code |= ZMAX;
            return code;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vector3d> CohenSutherlandLineClip(BoxBound extents, Vector3d p0, Vector3d p1)
        {
            byte code0 = ComputeOutCode(extents, p0.x, p0.y, p0.z), code1 = ComputeOutCode(extents, p1.x, p1.y, p1.z);
            while (true)
            {
                // Both ends are inside, so the remaining segment is returned as its two ends.
                if ((code0 | code1) == 0)
                    return new List<Vector3d> { p0, p1 };
                // A shared bit means both ends lie beyond the same face, so no part of the segment
                // is in the box.
                if ((code0 & code1) != 0)
                    return null;
                // The end that is still outside is moved; p0 is moved first.
                byte outcode = code0 != 0 ? code0 : code1;
                var d = p1 - p0;
                double t;
                // t is where the segment meets that face's plane, with y faces tried before x and
                // z. Example: p0.y = 12, p1.y = 2 and Top = 10 give t = (10 - 12) / -10 = 0.2.
                if ((outcode & TOP) != 0) t = (extents.Top - p0.y) / d.y;
                else if ((outcode & BOTTOM) != 0) t = (extents.Bottom - p0.y) / d.y;
                else if ((outcode & RIGHT) != 0) t = (extents.Right - p0.x) / d.x;
                else if ((outcode & LEFT) != 0) t = (extents.Left - p0.x) / d.x;
                else if ((outcode & ZMAX) != 0) t = (extents.zmax - p0.z) / d.z;
                else t = (extents.zmin - p0.z) / d.z;
                var p = p0 + d * t;
                // The clipped coordinate is set exactly, so rounding cannot leave the point outside.
                if ((outcode & (TOP | BOTTOM)) != 0) p.y = (outcode & TOP) != 0 ? extents.Top : extents.Bottom;
                else if ((outcode & (LEFT | RIGHT)) != 0) p.x = (outcode & RIGHT) != 0 ? extents.Right : extents.Left;
                else p.z = (outcode & ZMAX) != 0 ? extents.zmax : extents.zmin;
                // The moved end gets a new code and the loop runs again. Its coordinate was set
                // exactly to the face, so the bit just handled is clear.
                if (outcode == code0) { p0 = p; code0 = ComputeOutCode(extents, p0.x, p0.y, p0.z); }
                else { p1 = p; code1 = ComputeOutCode(extents, p1.x, p1.y, p1.z); }
            }
        }
    }
}
