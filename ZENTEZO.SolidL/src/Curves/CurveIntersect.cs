/*
 * Groups static helpers for intersecting three-dimensional curves: a general routine for any two
 * Curves3dBase objects, a private search from a start point, and separate line-line, line-arc and
 * arc-arc overloads, each taking a distance tolerance.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

public static class CurveIntersect
{
    public static Vector3d[] IntersectCurveGeneral(Curves3dBase curve1, Curves3dBase curve2, double tolerance = 1e-06)
    {
        return null;
    }

    static Vector3d? FindIntersectionNear(Curves3dBase curve1, Curves3dBase curve2, Vector3d start, double tolerance = 1e-06)
    {
        return null;
    }

    /// <summary>
    /// Orders results by their parameter on the first curve, so a list sorted with it runs along
    /// that curve.
    /// </summary>
    static int CompareResults(res first, res second)
    {
        return first.t1.CompareTo(second.t1);
    }

    /// <summary>One intersection: its parameter on the first curve and its point.</summary>
    class res
    {
        public double t1;
        public Vector3d point;
    }

    public static Vector3d[] IntersectCurve(LineCurve line1, LineCurve line2, double tolerance)
    {
        return null;
    }

    public static Vector3d[] IntersectLineArc(LineCurve line, ElipsCurve arc, double tolerance)
    {
        return null;
    }

    public static Vector3d[] IntersectArcArc(ElipsCurve arc1, ElipsCurve arc2, double tolerance)
    {
        return null;
    }
}
