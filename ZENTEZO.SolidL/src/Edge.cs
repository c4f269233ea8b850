using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL;

public class Edge
{
    public double Length;
    internal bool inverted;
    internal bool processed;

    /// <summary>The corners at its start and end; each edge keeps its own two.</summary>
    public Solid.Vertex[] Vertexs;

    /// <summary>The points along the edge from start to end.</summary>
    public Vector3d[] Points;

    /// <summary>The edge after this one round its loop; null after the last.</summary>
    public Edge NextEdge;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Edge()
    {
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Edge(Vector3d p0, Vector3d p1) : this(new[] { p0, p1 })
    {
    }

    /// <summary>An edge along the points, from the first to the last.</summary>
    public Edge(Vector3d[] points)
    {
        Points = points;
        Vertexs = new[] { new Solid.Vertex((Vector3f)points[0]), new Solid.Vertex((Vector3f)points[points.Length - 1]) };
        for (int i = 1; i < points.Length; i++)
            Length += (points[i] - points[i - 1]).Length;
    }

    /// <summary>Links each edge of a loop to the one after it.</summary>
    internal static Edge[] Chain(Edge[] loop)
    {
        for (int i = 0; i + 1 < loop.Length; i++)
            loop[i].NextEdge = loop[i + 1];
        return loop;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Invert()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Edge CreateCopy()
    {
        return default(Edge);
    }
}
