using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes;

/// <summary>
///     Arc defined by 3 points (start, end, midpoint).
/// </summary>
public class EdgeArc3Points : EdgeBase
{
    /// <summary>
    /// Internal, so only code in this assembly can create an arc with no points set.
    /// </summary>
    internal EdgeArc3Points() { }
    /// <summary>
    /// Three non-collinear points fix one circle; pmid selects which of its two arcs joins p1 and
    /// p2.
    /// </summary>
    public EdgeArc3Points(ShapePoint p1, ShapePoint p2, ShapePoint pmid) { }

    public override ShapePoint[] GetEdgePoints() => null!;
    public override ShapePoint GetStartPoint() => null!;
    public override ShapePoint GetEndPoint() => null!;
    public override EdgeBase CreateCopy() => null!;

    public Vector3d GetDir() => default;
    public override void CreateCurve(SurfaceBase? region) { }
    public override bool IsSamePosition(EdgeBase other) => true;

    public override void UpdateIfRequired() { }
    protected override void TransformPoints(MatrixDG matrix) { }
}
