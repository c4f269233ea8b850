using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// A 2D curve placed by a matrix: its points are the wrapped curve's points carried by the
/// placement (taken in the XY plane).
/// </summary>
public class Curve2dCompose : Curve2dBase
{
    public Curve2dBase Curve;
    public MatrixDG Placement;

    /// <summary>The curve where it stands (no placement yet).</summary>
    public Curve2dCompose(Curve2dBase curve)
    {
        Curve = curve;
        Placement = new MatrixDG
        {
            row0 = new Vector4d(1, 0, 0, 0),
            row1 = new Vector4d(0, 1, 0, 0),
            row2 = new Vector4d(0, 0, 1, 0),
            row3 = new Vector4d(0, 0, 0, 1),
        };
    }

    /// <summary>Carries the curve further by the matrix, after its placement so far.</summary>
    public void Transform(in MatrixDG matrix)
    {
        Placement = Placement * matrix;
    }

    Vector2d Place(Vector2d p)
    {
        var q = Placement.Transform(new Vector3d(p.x, p.y, 0));
        return new Vector2d(q.x, q.y);
    }

    public override Vector2d[] GetMeshPoints(double start, double end, int point_count)
        => Curve.GetMeshPoints(start, end, point_count)?.Select(Place).ToArray();

    /// <summary>Length of the placed curve, summed over 128 chords.</summary>
    public override double Getlength()
    {
        var points = GetMeshPoints(0, 1, 129);
        if (points == null) return Curve.Getlength();
        double l = 0;
        for (int i = 1; i < points.Length; i++)
            l += (points[i] - points[i - 1]).Length;
        return l;
    }

    public override Curve2dBase CreateSplitCurve(double p0, double p1)
        => new Curve2dCompose(Curve.CreateSplitCurve(p0, p1)) { Placement = Placement };

    public override void InvertCurve() => Curve.InvertCurve();

    public override bool IsClosed() => Curve.IsClosed();
}
