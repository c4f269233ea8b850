/*
 * Defines the abstract contract for two-dimensional curves: length, splitting by a pair of
 * parameters and reversing direction must be supplied by each subclass, while NURBS conversion,
 * closure, bounding box, sampling, intersection, projection and copying are overridable members
 * with base results.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using NurbsLibrary;

namespace ZENTEZO.SolidL.Curves;

public abstract class Curve2dBase
{
    public abstract double Getlength();

    public abstract Curve2dBase CreateSplitCurve(double p0, double p1);

    public abstract void InvertCurve();

    public virtual NurbsCurve2d GetNurbs() => null;

    public virtual bool IsClosed()
    {
        return true;
    }


    public virtual BoundingBoxD CalculateBoundingBox()
    {
        return default;
    }

    public virtual Vector2d[] GetMeshPoints(double start, double end, int point_count)
    {
        return null;
    }
    /// <summary>
    /// Samples the whole curve by passing the full parameter range 0 to 1 to the virtual range
    /// overload, so a subclass that overrides that overload changes this one too.
    /// </summary>
    public Vector2d[] GetMeshPoints(int point_count)
    {
        return this.GetMeshPoints(0, 1, point_count);
    }


    public Vector2d[] Intersect(Curve2dBase other)
    {


        return null;
    }


    /// <summary>
    /// Unlike the single-argument Intersect above, this overload is virtual and takes a tolerance
    /// defaulting to 0.00001; the base version gives an empty array, not null.
    /// </summary>
    public virtual Vector2d[] Intersect(Curve2dBase curve, double tolerance = 0.00001)
    {


        return new Vector2d[] { };
    }



    public virtual Vector2d[] GetMeshPointsWithError(double error = 0.05) => null;

    public virtual Vector2d[] GetTriangulationPoints(TriangulationOption opt) => null;


    public virtual Vector2d ProjectPointOnCurve(Vector3d p) => default;

    public virtual Curve2dBase CreateCopy() => null;
}
