/*
 * A wire is an ordered array of coedges. The curve constructor builds one edge per curve and lets
 * neighbouring curves share end vertices within Tolerance.BooleanLoopEquals. The plane comes from
 * the coedges' start vertices, and the last three members present the wire as its own single loop
 * on that plane.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

public class WireBrep
{
    public CoedgeBrep[] coedges;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params Vector3d[] points)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params CoedgeBrep[] edges)
    {
        // Keeps the caller's array itself, so later changes to that array show up in the wire.
        coedges = edges;
    }

    /// <summary>
    /// One coedge a curve, in the given order; a curve starting where the one before it ends
    /// shares its vertex, and the last curve closes on the first vertex when it ends there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params Curves3dBase[] curves)
    {
        coedges = new CoedgeBrep[curves.Length];
        VertexBrep first = null, previous = null;
        for (int i = 0; i < curves.Length; i++)
        {
            // Only ends[0] and ends[1] are read, and they serve as the curve's start and end.
            var ends = curves[i].GetMeshPoints(0, 1, 2);
            // Reuses the previous end vertex when this curve starts within tolerance of it;
            // otherwise a new vertex is made, so the curves do not have to touch.
            var start = previous != null && (previous.Point - ends[0]).Length <= Tolerance.BooleanLoopEquals ? previous : new VertexBrep(ends[0]);
            first ??= start;
            // Only the last curve, or a closed curve, may end on the first vertex, and only within
            // tolerance; three segments A→B, B→C, C→A give three vertices.
            var end = (i == curves.Length - 1 || curves[i].IsClosed()) && (first.Point - ends[1]).Length <= Tolerance.BooleanLoopEquals ? first : new VertexBrep(ends[1]);
            coedges[i] = new CoedgeBrep(new EdgeBrep(start, end, curves[i]));
            previous = end;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params EdgeBrep[] brepedges)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void AssignEdges(params EdgeBrep[] brepedges)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void LinkCoedges(EdgeBrep[] edges, CoedgeBrep[] coedgesToLink)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BoundingBoxD CalculateBoundingBox()
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PlanarSurface calculatePlane()
    {
        // Takes one start vertex per coedge, so a closed wire lists each corner once.
        var points = GetVertexs().Select(v => v.Point).ToArray();
        var normal = new Wire(points).GetAreaNormal().Normalize();
        return new PlanarSurface(points[0], normal);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    EdgeBrep FindEdge(VertexBrep start, VertexBrep end)
    {
        return default(EdgeBrep);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep CreateCopy()
    {
        return default(WireBrep);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void invert()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public double CalculareClockdirectionArea(SurfaceBase surface)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VertexBrep[] GetVertexs()
    {
        // The start vertex of each coedge, in coedge order; end vertices are not added, so a
        // closing vertex is not repeated.
        return coedges.Select(c => c.GetStartVertex()).ToArray();
    }

    /// <summary>
    /// The wire as a face's loop: its coedges, the plane through it, and itself as its one loop.
    /// </summary>
    public CoedgeBrep[] Coedges => coedges;

    /// <summary>
    /// Recomputes the plane on every call; nothing is cached.
    /// </summary>
    public PlanarSurface UnderlyingPlaneSurface() => calculatePlane();

    public WireBrep[] CoedgeLoops => new[] { this };
}
