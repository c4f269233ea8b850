using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// Left/Right/Bottom/Top bound the drawing plane; NormalMin/NormalMax bound the depth along the
    /// view normal. A bound drawn on a drawing also keeps its four corners (p1..p4, model points),
    /// their mean and the view it was drawn in; the Transformed values are its extent on the
    /// drawing, in drawing millimetres.
    /// </summary>
    public class DrawingBound
    {
        public double Left, Right, Bottom, Top, NormalMin, NormalMax;
        public Vector3d p1, p2, p3, p4;
        public DrawViewType ViewType;
        public double MinXTransformed, MinYTransformed, MaxXTransformed, MaxYTransformed;

        public DrawingBound()
        {
        }

        public DrawingBound(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d meanpoint, DrawViewType viewtype)
        {
            this.p1 = p1; this.p2 = p2; this.p3 = p3; this.p4 = p4;
            ViewType = viewtype;
            var b = CreateFromPoints(new List<Vector3d> { p1, p2, p3, p4 });
            Left = b.Left; Right = b.Right; Bottom = b.Bottom; Top = b.Top; NormalMin = b.NormalMin; NormalMax = b.NormalMax;
        }

        public Vector3d MeanPoint => (p1 + p2 + p3 + p4) / 4;

        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Right - Left; }
        }
        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Top - Bottom; }
        }

        /// <summary>
        /// The bound of the points' x, y and depth (z).
        /// </summary>
        public static DrawingBound CreateFromPoints(IEnumerable<Vector3d> points)
        {
            var list = points.ToList();
            return new DrawingBound
            {
                Left = list.Min(p => p.x), Right = list.Max(p => p.x),
                Bottom = list.Min(p => p.y), Top = list.Max(p => p.y),
                NormalMin = list.Min(p => p.z), NormalMax = list.Max(p => p.z),
                p1 = list[0], p2 = list[list.Count > 1 ? 1 : 0], p3 = list[list.Count > 2 ? 2 : 0], p4 = list[list.Count > 3 ? 3 : 0]
            };
        }

        /// <summary>
        /// True when the two bounds overlap in the plane and in depth, within the tolerance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IntersectBoundAccordintoNormal(DrawingBound bound, double tolerance)
        {
            return Left <= bound.Right + tolerance && bound.Left <= Right + tolerance
                && Bottom <= bound.Top + tolerance && bound.Bottom <= Top + tolerance
                && NormalMin <= bound.NormalMax + tolerance && bound.NormalMin <= NormalMax + tolerance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extend(double extendlenth)
        {
            Left -= extendlenth; Right += extendlenth;
            Bottom -= extendlenth; Top += extendlenth;
            NormalMin -= extendlenth; NormalMax += extendlenth;
        }
        /// <summary>
        /// Takes params, so it can be called with any number of bounds, including none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DrawingBound Combine(params DrawingBound[] bounds)
        {
            var b = bounds.Where(x => x != null).ToArray();
            if (b.Length == 0)
                return null;
            return new DrawingBound
            {
                Left = b.Min(x => x.Left), Right = b.Max(x => x.Right), Bottom = b.Min(x => x.Bottom), Top = b.Max(x => x.Top),
                NormalMin = b.Min(x => x.NormalMin), NormalMax = b.Max(x => x.NormalMax)
            };
        }
        /// <summary>
        /// The part of the segment (view coordinates) inside the bound's depth range, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d[] ClipHiddenEdges(Vector3d p1, Vector3d p2)
        {
            var res = BoxClipper.CohenSutherlandLineClip(new BoxBound { Left = Left, Right = Right, Bottom = Bottom, Top = Top, zmin = NormalMin, zmax = NormalMax }, p1, p2);
            return res?.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLine(Vector2d p1, Vector2d p2, out Vector2d res1, out Vector2d res2)
        {
            return RectangleClipper.CohenSutherlandLineClip(new ClipperBound { Left = Left, Right = Right, Bottom = Bottom, Top = Top }, p1, p2, out res1, out res2);
        }
        /// <summary>
        /// Takes 3D points but returns 2D results, so depth is not kept in res1 and res2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLine(Vector3d p1, Vector3d p2, out Vector2d res1, out Vector2d res2)
        {
            return ClipLine(new Vector2d(p1.x, p1.y), new Vector2d(p2.x, p2.y), out res1, out res2);
        }
    }
}
