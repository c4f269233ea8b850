using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// An elliptic arc: Center + XAxis·XRadius·cos a + YAxis·YRadius·sin a for a from StartAngle
/// (parameter 0) to EndAngle (parameter 1), in radians.
/// </summary>
public class ElipsCurve : Curves3dBase
{
    public Vector3d Center;
    public Vector3d XAxis;
    public Vector3d YAxis;
    public double XRadius;
    public double YRadius;
    public double StartAngle;
    public double EndAngle;

    // For the savers (ZENTEZO.Structures SaveGroupInfos.CreateObjects), which set the fields after.
    ElipsCurve() { }

    public ElipsCurve(Vector3d center, Vector3d xaxis, Vector3d yaxis, double xradius, double yradius, double startangle, double endangle)
    {
        Center = center;
        XAxis = xaxis.Normalize();
        YAxis = yaxis.Normalize();
        XRadius = xradius;
        YRadius = yradius;
        StartAngle = startangle;
        EndAngle = endangle;
    }

    public override bool IsLinearCurve => false;

    Vector3d Point(double t)
    {
        double a = StartAngle + (EndAngle - StartAngle) * t;
        return Center + XAxis * (XRadius * Math.Cos(a)) + YAxis * (YRadius * Math.Sin(a));
    }

    /// <summary>Length of the arc, summed over 360 chords.</summary>
    public override double GetLength()
    {
        var pts = GetMeshPoints(0, 1, 361);
        double l = 0;
        for (int i = 1; i < pts.Length; i++)
            l += (pts[i] - pts[i - 1]).Length;
        return l;
    }

    /// <summary>
    /// How far the point runs along the curve for a unit of its parameter: on a circular arc
    /// its radius times its angle, its length; on an ellipse its length (the mean).
    /// </summary>
    public double PathSpeed => XRadius == YRadius ? XRadius * Math.Abs(EndAngle - StartAngle) : GetLength();

    public override Curves3dBase CreateSplitCurve(double p0, double p1)
        => new ElipsCurve(Center, XAxis, YAxis, XRadius, YRadius,
            StartAngle + (EndAngle - StartAngle) * p0, StartAngle + (EndAngle - StartAngle) * p1);

    public override void InvertCurve()
    {
        (StartAngle, EndAngle) = (EndAngle, StartAngle);
    }

    public override bool IsClosed() => Math.Abs(Math.Abs(EndAngle - StartAngle) - 2 * Math.PI) < 1e-9;

    public override Vector3d[] GetMeshPoints(double start, double end, int point_count)
    {
        var result = new Vector3d[point_count];
        for (int i = 0; i < point_count; i++)
            result[i] = Point(start + (end - start) * i / (point_count - 1));
        return result;
    }

    public override Curves3dBase CreateCopy() => new ElipsCurve(Center, XAxis, YAxis, XRadius, YRadius, StartAngle, EndAngle);
}
