/*
 * Models a straight segment whose point at parameter t is Start + (End − Start)·t, so t 0 gives
 * Start and t 1 gives End. Splitting, meshing and inverting all use this same linear map.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

/// <summary>A straight segment from Start (parameter 0) to End (parameter 1).</summary>
public class LineCurve : Curves3dBase
{
    public Vector3d Start;
    public Vector3d End;

    public LineCurve(Vector3d start, Vector3d end)
    {
        Start = start;
        End = end;
    }

    public override double GetLength() => (End - Start).Length;

    public override Curves3dBase CreateSplitCurve(double p0, double p1)
        => new LineCurve(Start + (End - Start) * p0, Start + (End - Start) * p1);

    public override void InvertCurve()
    {
        (Start, End) = (End, Start);
    }

    public override bool IsClosed() => false;

    public override Vector3d[] GetMeshPoints(double start, double end, int point_count)
    {
        var result = new Vector3d[point_count];
        // Spreads point_count parameters evenly from start to end. For example, 0.25, 0.75 and 3
        // give parameters 0.25, 0.5 and 0.75.
        for (int i = 0; i < point_count; i++)
            result[i] = Start + (End - Start) * (start + (end - start) * i / (point_count - 1));
        return result;
    }

    /// <summary>
    /// The error is ignored, because the two endpoints already describe the segment exactly.
    /// </summary>
    public override Vector3d[] GetMeshPointsWithError(double error = 0.05) => new[] { Start, End };

    public override Curves3dBase CreateCopy() => new LineCurve(Start, End);
}
