using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

public class WireBrep
{
    public CoedgeBrep[] coedges;

    /// <summary>
    /// Because of the four params overloads, a call with no arguments is ambiguous and does not
    /// compile; pass a typed empty array instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params Vector3d[] points)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params CoedgeBrep[] edges)
    {
        coedges = edges;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WireBrep(params Curves3dBase[] curves)
    {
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
        return coedges.Select(c => c.GetStartVertex()).ToArray();
    }
}
