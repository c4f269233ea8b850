/*
 * Holds an axis-aligned rectangle as four public edges and answers overlap questions about it. It
 * can be built from the edges directly, from 2D points, from 3D points flattened onto x and y, or
 * from an entity's vertex buffer. Every point-based constructor ends in the Vector2d one, which
 * takes the extreme coordinates. Intersect compares two rectangles, IntersectLine hands a segment
 * to Cohen–Sutherland clipping, and Combine merges several rectangles into the one that encloses
 * them all.
 */
using System.Linq;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

public class CadEntitiesBound
{
    public double Left;
    public double Right;
    public double Top;
    public double Bottom;

    public double Width => Right - Left;

    public double Height => Top - Bottom;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound()
    {
    }

    /// <summary>
    /// The arguments go left, right, bottom, top, and Combine passes them in this order.
    /// </summary>
    public CadEntitiesBound(double left, double right, double bottom, double top)
    {
        Left = left; Right = right; Bottom = bottom; Top = top;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IntersectLine(Vector2d p1, Vector2d p2)
    {
        return CadDrawing.HiddenLines.RectangleClipper.CohenSutherlandLineClip(new CadDrawing.HiddenLines.ClipperBound { Left = Left, Right = Right, Bottom = Bottom, Top = Top }, p1, p2, out _, out _);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Intersect(CadEntitiesBound otherbound)
    {
        // The edges are inclusive, so rectangles that only touch count as intersecting: x ranges
        // 0–10 and 10–20 give 0 <= 20 and 10 <= 10, which is true.
        return Left <= otherbound.Right && otherbound.Left <= Right && Bottom <= otherbound.Top && otherbound.Bottom <= Top;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(Entity ents) : this(ents.GetVertexBufer() ?? new Vector3f[0])
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector3f[] points) : this(System.Array.ConvertAll(points, p => new Vector2d(p.x, p.y)))
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector3d[] points) : this(System.Array.ConvertAll(points, p => new Vector2d(p.x, p.y)))
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector2d[] points)
    {
        // With no points all four edges stay 0, so Width and Height are 0.
        if (points.Length == 0)
            return;
        Left = points.Min(p => p.x); Right = points.Max(p => p.x);
        Bottom = points.Min(p => p.y); Top = points.Max(p => p.y);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static CadEntitiesBound Combine(params CadEntitiesBound[] bounds)
    {
        // Null entries are skipped, and if none are left the result is null rather than an empty
        // rectangle.
        var b = bounds.Where(x => x != null).ToArray();
        if (b.Length == 0)
            return null;
        return new CadEntitiesBound(b.Min(x => x.Left), b.Max(x => x.Right), b.Min(x => x.Bottom), b.Max(x => x.Top));
    }
}
