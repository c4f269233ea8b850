namespace ZENTEZO.SolidL;

/// <summary>
/// A plane region bounded by an outer curve, less its holes, and the triangles that cover it.
/// </summary>
public class TriangleMesh
{
    public CurveBrep Outer;
    public CurveBrep[] Holes;
    public Triangles Triangles;

    public TriangleMesh(CurveBrep outer, params CurveBrep[] holes)
    {
        Outer = outer;
        Holes = holes;
        var face = SolidFace.CreatePolygonFace(Loop(outer), holes.Select(Loop).ToArray());
        Triangles = face.Triangles;
    }

    /// <summary>The curve's points without the repeated closing point.</summary>
    static ZENTEZO.Graphics.Vector3d[] Loop(CurveBrep curve)
        => curve.IsClosed() ? curve.Points.Take(curve.Points.Length - 1).ToArray() : curve.Points;
}
