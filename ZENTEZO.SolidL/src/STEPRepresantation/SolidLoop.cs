using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL.STEPRepresantation;

public enum LoopType
{
    OuterLoop = 0,
    InnerLoop,
}

/// <summary>A bounding loop of a B-rep face, read from one of its wires.</summary>
public class SolidLoop
{
    public LoopType TypeValue;
    public WireBrep Wire;

    public SolidLoop(WireBrep wire, LoopType type)
    {
        Wire = wire;
        TypeValue = type;
    }

    /// <summary>An edge for each coedge, along its curve in the loop's direction, linked in order.</summary>
    public Edge[] Edges => Edge.Chain(Wire.coedges.Select(coedge =>
    {
        var curve = coedge.CoEdgeCurve ?? coedge.paredge.Curve;
        var mesh = curve.GetMeshPoints(curve.IsLinearCurve ? 2 : 20);
        if (coedge.Direction == CoEdgeDirection.Reverse)
            Array.Reverse(mesh);
        return new Edge(mesh);
    }).ToArray());

    /// <summary>
    /// Joins the loop's coedge curves into one polyline; curvidx is the number of curves joined.
    /// </summary>
    public HalfEdgeCurve CreateHalfEdgeCurve(out int curvidx)
    {
        var points = new List<Vector3d>();
        curvidx = 0;
        foreach (var coedge in Wire.coedges)
        {
            var curve = coedge.CoEdgeCurve ?? coedge.paredge?.Curve;
            if (curve == null)
                continue;
            var mesh = curve.GetMeshPoints(curve.IsLinearCurve ? 2 : 20);
            if (coedge.Direction == CoEdgeDirection.Reverse)
                Array.Reverse(mesh);
            foreach (var p in mesh)
                if (points.Count == 0 || (points[points.Count - 1] - p).Length > Helper.pointequalitytolerance)
                    points.Add(p);
            curvidx++;
        }
        return new HalfEdgeCurve(points.ToArray());
    }
}

/// <summary>A loop made of one vertex (a degenerate boundary, such as a cone apex).</summary>
public class SolidVertexLoop : SolidLoop
{
    public VertexBrep Vertex;

    public SolidVertexLoop(VertexBrep vertex) : base(new WireBrep(new CoedgeBrep[0]), LoopType.OuterLoop)
    {
        Vertex = vertex;
    }
}

/// <summary>A polyline along the edges of a loop, walked by length.</summary>
public class HalfEdgeCurve
{
    readonly Vector3d[] points;

    public HalfEdgeCurve(Vector3d[] points)
    {
        this.points = points;
    }

    public Vector3d StartPoint => points[0];
    public Vector3d EndPoint => points[points.Length - 1];
    public bool IsClosed => points.Length > 2 && (StartPoint - EndPoint).Length <= Helper.pointequalitytolerance;

    public double Ulength
    {
        get
        {
            double l = 0;
            for (int i = 1; i < points.Length; i++)
                l += (points[i] - points[i - 1]).Length;
            return l;
        }
    }

    /// <summary>count points spread evenly by length from start to end.</summary>
    public Vector3d[] GetPoints(double count)
    {
        int n = Math.Max(2, (int)count);
        var result = new Vector3d[n];
        double total = Ulength, walked = 0;
        int seg = 1;
        for (int i = 0; i < n; i++)
        {
            double target = total * i / (n - 1);
            while (seg < points.Length - 1 && walked + (points[seg] - points[seg - 1]).Length < target)
            {
                walked += (points[seg] - points[seg - 1]).Length;
                seg++;
            }
            double len = (points[seg] - points[seg - 1]).Length;
            double t = len == 0 ? 0 : Math.Min(1, (target - walked) / len);
            result[i] = points[seg - 1] + (points[seg] - points[seg - 1]) * t;
        }
        return result;
    }
}

/// <summary>
/// Implicit quadric a·x² + b·y² + c·z² + 2f·yz + 2g·zx + 2h·xy + 2p·x + 2q·y + 2r·z + d = 0.
/// </summary>
public class QuadricRepresantation
{
    public double a, b, c, f, g, h, p, q, r, d;

    public double Evaluate(Vector3d v)
        => a * v.x * v.x + b * v.y * v.y + c * v.z * v.z + 2 * (f * v.y * v.z + g * v.z * v.x + h * v.x * v.y)
         + 2 * (p * v.x + q * v.y + r * v.z) + d;

    public Vector3d Gradient(Vector3d v)
        => new Vector3d(2 * (a * v.x + h * v.y + g * v.z + p),
                        2 * (h * v.x + b * v.y + f * v.z + q),
                        2 * (g * v.x + f * v.y + c * v.z + r));

    /// <summary>
    /// First-order distance from the point to the surface along the surface normal there
    /// (value over gradient length; exact for planes).
    /// </summary>
    public double DistanceOnNormalLine(Vector3d v) => Evaluate(v) / Gradient(v).Length;
}
