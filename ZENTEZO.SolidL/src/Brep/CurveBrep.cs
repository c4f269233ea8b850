using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL;

/// <summary>
/// A curve given by a row of points, straight between them; the parameter runs by length from the
/// first point (0) to the last (1). It is closed when the last point is the first.
/// </summary>
public class CurveBrep : Curves3dBase
{
    public Vector3d[] Points;

    public CurveBrep(params Vector3d[] points)
    {
        Points = points;
    }

    public override double GetLength()
    {
        double l = 0;
        for (int i = 1; i < Points.Length; i++)
            l += (Points[i] - Points[i - 1]).Length;
        return l;
    }

    /// <summary>The point at the given share of the length.</summary>
    Vector3d PointAt(double t)
    {
        var target = t * GetLength();
        for (int i = 1; i < Points.Length; i++)
        {
            var seg = (Points[i] - Points[i - 1]).Length;
            if (target <= seg || i == Points.Length - 1)
                return seg == 0 ? Points[i] : Points[i - 1] + (Points[i] - Points[i - 1]) * (target / seg);
            target -= seg;
        }
        return Points[0];
    }

    /// <summary>The part between the two parameters: its end points and the points between.</summary>
    public override Curves3dBase CreateSplitCurve(double p0, double p1)
    {
        var length = GetLength();
        var result = new List<Vector3d> { PointAt(p0) };
        double run = 0;
        for (int i = 1; i < Points.Length - 1; i++)
        {
            run += (Points[i] - Points[i - 1]).Length;
            if (run > p0 * length && run < p1 * length)
                result.Add(Points[i]);
        }
        result.Add(PointAt(p1));
        return new CurveBrep(result.ToArray());
    }

    public override void InvertCurve()
    {
        Array.Reverse(Points);
    }

    public override bool IsClosed() => Points.Length > 2 && (Points[0] - Points[Points.Length - 1]).Length <= Tolerance.CurveCurveIntersection;

    public override Vector3d[] GetMeshPoints(double start, double end, int point_count)
    {
        var result = new Vector3d[point_count];
        for (int i = 0; i < point_count; i++)
            result[i] = PointAt(start + (end - start) * i / (point_count - 1));
        return result;
    }

    public override Vector3d[] GetMeshPointsWithError(double error = 0.05) => (Vector3d[])Points.Clone();

    public override Curves3dBase CreateCopy() => new CurveBrep((Vector3d[])Points.Clone());
}
