using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// An axis-aligned rectangle in drawing coordinates. It is built by projecting a part, its
    /// edges or a point set onto the plane given by origin, v1 and v2.
    /// </summary>
    public class PartBound
    {


        public double Left;
        public double Right;
        public double Top;
        public double Bottom;
        /// <summary>
        /// Classifies where the part lies relative to this bound, horizontally and vertically. The
        /// overload below does the same for another bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindPosition(Part part, out BoundPositionHorizontal horpos, out BoundPositionVertical verpos)
        {
            horpos = default(BoundPositionHorizontal);
            verpos = default(BoundPositionVertical);
        }

        /// <summary>
        /// An empty bound for callers that set the four public edges themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(Part part, Vector3d origin, Vector3d v1, Vector3d v2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(EdgeResults.Edge[] results, Vector3d origin, Vector3d v1, Vector3d v2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProjectToBound(ref Vector2d projected, ref Vector3d point, ref Vector3d v1, ref Vector3d v2)
        {
        }

        /// <summary>
        /// Works from raw points, so a bound can be built without a Part or edge results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound(Vector3d[] points, Vector3d origin, Vector3d v1, Vector3d v2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extend(double extendlength)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadDrawing.HiddenLines.DrawingBound ToSolidBound(DrawingBase parentdraw)
        {
            return default(CadDrawing.HiddenLines.DrawingBound);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindPosition(PartBound bound, out BoundPositionHorizontal horpos, out BoundPositionVertical verpos)
        {
            horpos = default(BoundPositionHorizontal);
            verpos = default(BoundPositionVertical);
        }

        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }
        }

        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(double);
            }
        }

        public Vector2d TopLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector2d);
            }
        }

        public Vector2d TopRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector2d);
            }
        }

        public Vector2d BottomLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector2d);
            }
        }

        public Vector2d BottomRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector2d);
            }
        }

        /// <summary>
        /// The corners again as Vector3d, alongside the Vector2d corners above.
        /// </summary>
        public Vector3d TopLeft3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector3d);
            }
        }

        public Vector3d TopRight3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector3d);
            }
        }

        public Vector3d BottomLeft3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector3d);
            }
        }

        public Vector3d BottomRight3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector3d);
            }
        }

        /// <summary>
        /// Because of params, callers can pass parts inline or as an array. A call with no
        /// arguments passes an empty array, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PartBound Combine(params Part[] parts)
        {
            return default(PartBound);
        }

        /// <summary>
        /// Same params rule as above: a call with no arguments gives an empty array of bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PartBound Combine(params PartBound[] bounds)
        {
            return default(PartBound);
        }

        /// <summary>
        /// Returns a bool alongside the two clipped 2D endpoints, so callers check the result
        /// before using res1 and res2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClipLineForDrawingBound(Vector3d p1, Vector3d p2, out Vector2d res1, out Vector2d res2)
        {
            res1 = default(Vector2d);
            res2 = default(Vector2d);

            return default(bool);
        }
    }
}
