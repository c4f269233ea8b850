using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using NurbsLibrary;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// Base for 3D edge curves. The parameter runs from 0 to 1, as the GetMeshPoints overload shows.
/// </summary>
public abstract class Curves3dBase
{

    /// <summary>
    /// Internal working slot for an edge during operations.
    /// </summary>
    internal EdgeBrep TempEdgeBrep1;

    /// <summary>
    /// Returns the curve length of the curve.
    /// </summary>
    public abstract double GetLength();

    /// <summary>
    /// Creates new curve for param values.
    /// </summary>
    public abstract Curves3dBase CreateSplitCurve(double p0, double p1);

    /// <summary>
    /// Invert Curves
    /// </summary>
    public abstract void InvertCurve();



    /// <summary>
    /// Returns the points where the curve crosses the plane.
    /// </summary>
    public Vector3d[] IntersectPlane(PlaneD plane)
    {
        return null;
    }


    /// <summary>
    /// Nurbs Curve Result
    /// </summary>
    public virtual NurbsCurve GetNurbs() => null;

    /// <summary>
    /// Overrided for decalering new start and end point.
    /// </summary>
    public virtual void SetNewLocation(Vector3d point1, Vector3d point2)
    {
    }

    /// <summary>
    /// Extends the curve using the given surface.
    /// </summary>
    public virtual void expand(SurfaceBase surface)
    {


    }


    /// <summary>
    /// Get current curves tangant 
    /// </summary>
    public Vector3d GetTangant(Vector3d vertex) => default;


    /// <summary>
    /// Tells whether the two curves overlap within the tolerance.
    /// </summary>
    public virtual bool IsCakışık(Curves3dBase other, double tolarance)
    {

        return true;
    }


    bool IsCakışıkLineCurve(Curves3dBase curve1, Curves3dBase other, double tolarance)
    {

        return true;
    }


    /// <summary>
    /// Tells whether the other curve matches this one within the tolerance.
    /// </summary>
    public virtual bool IsSame(Curves3dBase other, double tolarance)
    {


        return true;

    }


    public virtual bool IsLinearCurve => true;

    /// <summary>
    /// Calculates the surface length between the specified points.
    /// </summary>
    public double GetLength(Vector3d p1, Vector3d p2) => 0;

    /// <summary>
    /// Calculates the surface length between the specified points.
    /// </summary>
    public double GetLength(double p1, double p2) => CreateSplitCurve(p1, p2).GetLength();

    /// <summary>
    /// Whether the surface is closed.
    /// </summary>
    public virtual bool IsClosed()
    {


        return true;
    }


    /// <summary>
    /// Calculates the bounding box of the surface.
    /// </summary>
    public virtual BoundingBoxD CalculateBoundingBox()
    {
        return default;
    }
    /// <summary>
    /// Constract mesh points from curve for start param to end param.
    /// </summary>
    public virtual Vector3d[] GetMeshPoints(double start, double end, int point_count)
    {
        return null;
    }
    /// <summary>
    /// Constract mesh points from curve for start param to end param.
    /// </summary>
    public Vector3d[] GetMeshPoints(int point_count)
    {
        return this.GetMeshPoints(0, 1, point_count);
    }


    /// <summary>
    /// Intersects current curve with the specified curve.
    /// </summary>
    public Vector3d[] Intersect(Curves3dBase other)
    {


        return null;
    }
    /// <summary>
    /// Find nearest point on two curves
    /// </summary>
    /// <returns>true or false</returns>
    public bool FindNearest(Curves3dBase other, out Vector3d p1, out Vector3d p2)
    {

        // The outputs get zero vectors first, because out parameters must be assigned on every
        // path.
        p1 = p2 = new Vector3d();
        return true;
    }



    /// <summary>
    /// Intersects current curve with the specified curve.
    /// </summary>
    public virtual Vector3d[] Intersect(Curves3dBase curve, double tolerance = 0.00001)
    {

        return new Vector3d[] { };

    }


    /// <summary>
    /// Generates points on the surface based on the specified error value.
    /// </summary>
    /// <returns>point3d array</returns>
    public virtual Vector3d[] GetMeshPointsWithError(double error = 0.05) => null;

    /// <summary>
    ///  Generates points on the surface based on the specified error value and the surface to which it belongs.
    /// </summary>
    /// <returns>surface array</returns>
    public virtual Vector2d[] GetMeshPointsWithError(SurfaceBase surface, double error = 0.05) => null;

    /// <summary>
    /// Providing Triangulation Points for Curve 3d
    /// </summary>
    public virtual Vector3d[] GetTriangulationPoints(TriangulationOption opt) => null;


    /// <summary>
    /// Providing Triangulation Points for Curve 3d
    /// </summary>
    public virtual Vector2d[] GetTriangulationPointsUV(TriangulationOption opt, SurfaceBase surface) => null;


    /// <summary>
    /// Gets the distance between the surface and the specified point.
    /// </summary>
    public double CalculateDistance(Vector3d point) => 0;


    /// <summary>
    /// It returns the nearest point on the curve for a point in space.
    /// </summary>
    public virtual Vector3d ProjectPointOnCurve(Vector3d point) => default;

    /// <summary>
    /// It returns the nearest point on the curve for a point in space.
    /// </summary>
    public virtual Vector3d ProjectPointOnCurveNotLimit(Vector3d point) => default;

    /// <summary>
    /// It returns the nearest point on the curve for a point in space.
    /// </summary>
    public double ProjectPointOnParametric(Vector3d point) => 0;


    /// <summary>
    /// Creates a new curve between the points provided on the curve.
    /// </summary>
    public Curves3dBase CreateSplitCurve(Vector3d p1, Vector3d p2) => null;


    /// <summary>
    /// Clones this instance.
    /// </summary>
    public virtual Curves3dBase CreateCopy() => null;

    /// <summary>
    /// The point at the given length along the curve from its start (the parameter runs in step
    /// with the length).
    /// </summary>
    public Vector3d PositionInDistance(double distance)
    {
        var length = GetLength();
        return GetMeshPoints(0, length == 0 ? 0 : distance / length, 2)[1];
    }

    /// <summary>
    /// Sorts the curves into closed loops: each loop chains curves end to start (a curve is turned
    /// round where it fits the other way), and a closed curve is a loop of its own. Curves that
    /// close no loop are left out.
    /// </summary>
    public static Curves3dBase[][] OrganiseSingleLoop(Curves3dBase[] curves)
    {
        var loops = curves.Where(c => c != null && c.IsClosed()).Select(c => new[] { c }).ToList();
        var left = curves.Where(c => c != null && !c.IsClosed()).ToList();
        bool Same(Vector3d a, Vector3d b) => (a - b).Length <= Tolerance.BooleanLoopEquals;
        while (left.Count > 0)
        {
            var loop = new List<Curves3dBase> { left[0] };
            left.RemoveAt(0);
            var start = loop[0].GetMeshPoints(0, 1, 2)[0];
            var end = loop[0].GetMeshPoints(0, 1, 2)[1];
            while (!Same(start, end))
            {
                int i = left.FindIndex(c => { var e = c.GetMeshPoints(0, 1, 2); return Same(e[0], end) || Same(e[1], end); });
                if (i < 0)
                    break;
                var next = left[i];
                left.RemoveAt(i);
                var ends = next.GetMeshPoints(0, 1, 2);
                if (!Same(ends[0], end))
                {
                    next.InvertCurve();
                    ends = next.GetMeshPoints(0, 1, 2);
                }
                loop.Add(next);
                end = ends[1];
            }
            if (Same(start, end))
                loops.Add(loop.ToArray());
        }
        return loops.ToArray();
    }
}
