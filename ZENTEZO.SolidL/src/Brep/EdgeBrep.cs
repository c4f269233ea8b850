using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL;

/// <summary>
/// A B-rep edge: its curve between two vertices. The faces on both sides reach it through their
/// coedges.
/// </summary>
public class EdgeBrep
{
    public VertexBrep StartVertex;
    public VertexBrep EndVertex;
    public Curves3dBase Curve;

    public EdgeBrep(VertexBrep start, VertexBrep end, Curves3dBase curve)
    {
        StartVertex = start;
        EndVertex = end;
        Curve = curve;
        start.edges.Add(this);
        if (!ReferenceEquals(start, end))
            end.edges.Add(this);
    }

    /// <summary>A straight edge between the two vertices.</summary>
    public EdgeBrep(VertexBrep start, VertexBrep end) : this(start, end, new LineCurve(start.Point, end.Point))
    {
    }
}
