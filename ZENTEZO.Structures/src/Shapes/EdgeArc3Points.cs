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
    public EdgeArc3Points(ShapePoint p1, ShapePoint p2, ShapePoint pmid) { P1 = p1; P2 = p2; PMid = pmid; }

    public override ShapePoint[] GetEdgePoints() => [P1, P2, PMid];
    public override ShapePoint GetStartPoint() => P1;
    public override ShapePoint GetEndPoint() => P2;
    public override EdgeBase CreateCopy() => new EdgeArc3Points(P1.CreateCopy(), P2.CreateCopy(), PMid.CreateCopy());

    public Vector3d GetDir() => default;
    public override void CreateCurve(SurfaceBase? region) => EdgeCurve = new Graphics.Curves.Curve(ArcPoints(P1.pos, PMid.pos, P2.pos, 32));
    public override bool IsSamePosition(EdgeBase other) => true;

    public override void UpdateIfRequired() { }
    protected override void TransformPoints(MatrixDG matrix) { }

    public ShapePoint P1;

    public ShapePoint P2;

    public ShapePoint PMid;

    /// <summary>
    /// count + 1 points of the circle through a, b and c, from a through b to c: about the normal
    /// n = (b - a) x (c - a) the three run anticlockwise, so c lies at the angle (0, 2 pi) from a.
    /// </summary>
    static Vector3d[] ArcPoints(Vector3d a, Vector3d b, Vector3d c, int count)
    {
        Vector3d ab = b - a, ac = c - a, n = ab.Cross(ac);
        var centre = a + (n.Cross(ab) * ac.LengthSquared + ac.Cross(n) * ab.LengthSquared) / (2 * n.LengthSquared);
        Vector3d x = a - centre, y = n.Normalize().Cross(x);
        double end = System.Math.Atan2((c - centre).Dot(y), (c - centre).Dot(x));
        if (end <= 0) end += 2 * System.Math.PI;
        var points = new Vector3d[count + 1];
        for (int i = 0; i <= count; i++)
            points[i] = centre + x * System.Math.Cos(end * i / count) + y * System.Math.Sin(end * i / count);
        return points;
    }
}
