using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// A circular arc through three points: from the start (parameter 0) through the mid point to the
/// end (parameter 1), in the plane of the three points.
/// </summary>
public class Arc3d : ElipsCurve
{
    public Arc3d(Vector3d start, Vector3d end, Vector3d mid) : this(Circle(start, end, mid))
    {
    }

    /// <summary>An arc in the XY plane.</summary>
    public Arc3d(Vector2d start, Vector2d end, Vector2d mid) : this((Vector3d)start, (Vector3d)end, (Vector3d)mid)
    {
    }

    Arc3d((Vector3d center, Vector3d xaxis, Vector3d yaxis, double radius, double angle) c)
        : base(c.center, c.xaxis, c.yaxis, c.radius, c.radius, 0, c.angle)
    {
    }

    /// <summary>The point at parameter t (0 at the start, 1 at the end).</summary>
    public Vector3d GetPoint(double t) => GetMeshPoints(0, t, 2)[1];

    /// <summary>
    /// The full circle through four points: p1 and p2 at the ends of one diameter, p3 on the
    /// circle a quarter turn from p1; it starts and ends at p1.
    /// </summary>
    public static Arc3d CreateCircle(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
    {
        var center = (p1 + p2) / 2;
        var xaxis = p1 - center;
        var yaxis = p3 - center;
        yaxis = yaxis - xaxis.Normalize() * yaxis.Dot(xaxis.Normalize());
        return new Arc3d((center, xaxis, yaxis, xaxis.Length, 2 * Math.PI));
    }

    /// <summary>
    /// Centre, radius and axes of the circle through the three points; the x axis points at the
    /// start, the y axis turns towards the mid point, and angle is the sweep to the end.
    /// </summary>
    static (Vector3d center, Vector3d xaxis, Vector3d yaxis, double radius, double angle) Circle(Vector3d start, Vector3d end, Vector3d mid)
    {
        var a = mid - start;
        var b = end - start;
        var n = a.Cross(b);
        var nn = n.Dot(n);
        if (nn < 1e-24)
            throw new ArgumentException("The three points of an arc lie on one line.");
        var center = start + (b.Cross(n) * a.Dot(a) + n.Cross(a) * b.Dot(b)) / (2 * nn);
        var xaxis = start - center;
        var yaxis = n.Cross(xaxis);
        double Angle(Vector3d p)
        {
            var d = p - center;
            var ang = Math.Atan2(d.Dot(yaxis.Normalize()), d.Dot(xaxis.Normalize()));
            return ang < 0 ? ang + 2 * Math.PI : ang;
        }
        return (center, xaxis, yaxis, xaxis.Length, Angle(end));
    }
}
