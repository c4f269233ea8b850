/*
 * A B-rep vertex: a point, the list of edges meeting there and a classification, along with
 * internal fields used for traversal and for linking to another vertex.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using System.Numerics;

namespace ZENTEZO.SolidL;

public class VertexBrep
{
    public List<EdgeBrep> edges;
    public Vector3d Point;

    internal bool visited;
    internal int index;

    public VertexClassify Class;
    internal VertexBrep linkedVertex;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VertexBrep(Vector3d point)
    {
        Point = point;
        // Starts as an empty list rather than null, so incident edges can be added straight away.
        edges = new List<EdgeBrep>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
    public void Translate(Vector3d direction)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Transform(MatrixDG trans)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VertexBrep CreateCopy()
    {
        return default(VertexBrep);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static VertexBrep[] CreateVertexs(Vector3d[] points)
    {
        // Makes one new vertex per point, in order, without merging equal points, so duplicate
        // points give distinct vertices.
        return points.Select(p => new VertexBrep(p)).ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        // Shows only the point, not the edges or the classification.
        return Point.ToString();
    }
}
