/*
 * Builds an axis-aligned box of a part on a drawing plane, in drawing millimetres, with a depth
 * range along the plane's normal. The point constructor measures each point from an origin along
 * two directions and keeps the extremes; the part and edge constructors feed it every edge end
 * point. Combine merges boxes, FindPosition compares their centres, and ToSolidBound turns a box
 * back into a DrawingBound in model units.
 */
using System.Linq;
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
namespace CadDrawing.DrawingParts
{
    public class PartBound
    {


        /// <summary>
        /// Left and Right run along v1, Bottom and Top along v2. An empty point list leaves Left at
        /// double.MaxValue and Right at double.MinValue.
        /// </summary>
        public double Left;
        public double Right;
        public double Top;
        public double Bottom;
        /// <summary>
        /// The depth range (along the normal of the plane); a bound deeper than it is wide is of a
        /// part seen end on.
        /// </summary>
        public double Near, Far;
        public Vector2d Min => new Vector2d(Left, Bottom);
        public Vector2d Max => new Vector2d(Right, Top);
        /// <summary>
        /// Only the width is compared, not the height. For example, a beam seen end on, 200 wide
        /// and 6000 deep, gives true.
        /// </summary>
        public bool Is3d => Far - Near > Right - Left;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindPosition(Part part, out BoundPositionHorizontal horpos, out BoundPositionVertical verpos)
        {
            // Uses the other part's stored PartBound.
            FindPosition(part.PartBound, out horpos, out verpos);
        }

        /// <summary>
        /// Leaves every side at 0; Combine sets all six fields itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(Part part, Vector3d origin, Vector3d v1, Vector3d v2) : this(part.HiddenSurfResult.Edges, origin, v1, v2)
        {
        }

        /// <summary>
        /// Every edge gives both of its real end points. A shared corner is counted twice, which
        /// does not change the extremes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(EdgeResults.Edge[] results, Vector3d origin, Vector3d v1, Vector3d v2) : this(results.SelectMany(e => new[] { e.P1Real, e.P2Real }).ToArray(), origin, v1, v2)
        {
        }

        /// <summary>
        /// The point comes in already relative to the origin. v1 and v2 are used as given, so the
        /// results are true lengths only when they are unit vectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProjectToBound(ref Vector2d projected, ref Vector3d point, ref Vector3d v1, ref Vector3d v2)
        {
            // The point's coordinates along v1 and v2 (from the origin), in drawing millimetres.
            projected = new Vector2d(point.Dot(v1), point.Dot(v2)) * DrawingBase.ModelToMilimeter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(Vector3d[] points, Vector3d origin, Vector3d v1, Vector3d v2)
        {
            // Starts from an inverted range so that the first point sets all six values.
            Left = Bottom = Near = double.MaxValue;
            Right = Top = Far = double.MinValue;
            // Depth is measured along v1 × v2, so its sign follows the right-hand rule; for
            // example, v1 = X and v2 = Y give the normal Z.
            var normal = Vector3d.Cross(v1, v2);
            foreach (var p in points)
            {
                var d = p - origin;
                Vector2d pr = default;
                ProjectToBound(ref pr, ref d, ref v1, ref v2);
                Left = System.Math.Min(Left, pr.x); Right = System.Math.Max(Right, pr.x);
                Bottom = System.Math.Min(Bottom, pr.y); Top = System.Math.Max(Top, pr.y);
                // Depth uses the same millimetre factor as the two plane coordinates.
                double depth = d.Dot(normal) * DrawingBase.ModelToMilimeter;
                Near = System.Math.Min(Near, depth); Far = System.Math.Max(Far, depth);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extend(double extendlength)
        {
            // Every side moves by the same amount and Near and Far stay unchanged. For example, 10
            // adds 20 to both width and height, and a negative value shrinks the box.
            Left -= extendlength; Right += extendlength; Bottom -= extendlength; Top += extendlength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadDrawing.HiddenLines.DrawingBound ToSolidBound(DrawingBase parentdraw)
        {
            // The bound in the drawing's view coordinates (model units), all depths.
            var m = DrawingBase.ModelToMilimeter;
            // Each corner is a plane point at depth 0, divided by the same factor the constructor
            // multiplied by, before UnProject maps it into the view.
            Vector3d corner(double x, double y) => parentdraw.ViewInfo.UnProject(new Vector3d(x / m, y / m, 0));
            // Corners go in the order left-bottom, right-bottom, right-top, left-top, then the
            // centre. NormalMin and NormalMax are opened fully so depth never limits the bound.
            return new CadDrawing.HiddenLines.DrawingBound(corner(Left, Bottom), corner(Right, Bottom), corner(Right, Top), corner(Left, Top), corner((Left + Right) / 2, (Bottom + Top) / 2), DrawViewType.Front)
            { Left = Left / m, Right = Right / m, Bottom = Bottom / m, Top = Top / m, NormalMin = double.MinValue, NormalMax = double.MaxValue };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindPosition(PartBound bound, out BoundPositionHorizontal horpos, out BoundPositionVertical verpos)
        {
            // Which side of this bound the other bound's middle is nearer to.
            horpos = (bound.Left + bound.Right) / 2 < (Left + Right) / 2 ? BoundPositionHorizontal.Left : BoundPositionHorizontal.Right;
            // Ties go to Right and Top. For example, with this box 0..100 wide and the other
            // 0..40, the centre 20 is below 50, which gives Left.
            verpos = (bound.Bottom + bound.Top) / 2 < (Bottom + Top) / 2 ? BoundPositionVertical.Bottom : BoundPositionVertical.Top;
        }

        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Top - Bottom;
            }
        }

        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Right - Left;
            }
        }

        public Vector2d TopLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector2d(Left, Top);
            }
        }

        public Vector2d TopRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector2d(Right, Top);
            }
        }

        public Vector2d BottomLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector2d(Left, Bottom);
            }
        }

        public Vector2d BottomRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector2d(Right, Bottom);
            }
        }

        /// <summary>
        /// z is 0 on these corners; they are plane points and carry no depth.
        /// </summary>
        public Vector3d TopLeft3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Left, Top, 0);
            }
        }

        public Vector3d TopRight3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Right, Top, 0);
            }
        }

        public Vector3d BottomLeft3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Left, Bottom, 0);
            }
        }

        public Vector3d BottomRight3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Right, Bottom, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PartBound Combine(params Part[] parts)
        {
            // Parts without a bound are skipped, and if none is left the result is null.
            return Combine(parts.Select(p => p.PartBound).Where(b => b != null).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PartBound Combine(params PartBound[] bounds)
        {
            // No bounds give null, not an empty box.
            if (bounds.Length == 0)
                return null;
            return new PartBound
            {
                Left = bounds.Min(b => b.Left), Right = bounds.Max(b => b.Right), Bottom = bounds.Min(b => b.Bottom), Top = bounds.Max(b => b.Top),
                Near = bounds.Min(b => b.Near), Far = bounds.Max(b => b.Far)
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLineForDrawingBound(Vector3d p1, Vector3d p2, out Vector2d res1, out Vector2d res2)
        {
            // Clips the segment to this box using Cohen–Sutherland on x and y only. z is dropped,
            // so the points must already be in the box's plane coordinates.
            return RectangleClipper.CohenSutherlandLineClip(new ClipperBound { Left = Left, Right = Right, Bottom = Bottom, Top = Top }, new Vector2d(p1.x, p1.y), new Vector2d(p2.x, p2.y), out res1, out res2);
        }
    }
}
