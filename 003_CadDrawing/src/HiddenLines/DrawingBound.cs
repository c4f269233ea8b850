using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// Left/Right/Bottom/Top bound the drawing plane; NormalMin/NormalMax bound the depth along the
    /// view normal.
    /// </summary>
    public class DrawingBound
    {
        public double Left, Right, Bottom, Top, NormalMin, NormalMax;

        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IntersectBoundAccordintoNormal(DrawingBound bound, double tolerance)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extent(double extendlenth)
        {
        }
        /// <summary>
        /// Takes params, so it can be called with any number of bounds, including none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DrawingBound Combine(params DrawingBound[] bounds)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d[] ClipHiddenEdges(Vector3d p1, Vector3d p2)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLine(Vector2d p1, Vector2d p2, out Vector2d res1, out Vector2d res2)
        {
            res1 = p1;
            res2 = p2;
            return true;
        }
        /// <summary>
        /// Takes 3D points but returns 2D results, so depth is not kept in res1 and res2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLine(Vector3d p1, Vector3d p2, out Vector2d res1, out Vector2d res2)
        {
            res1 = default(Vector2d);
            res2 = default(Vector2d);
            return true;
        }
    }
}
