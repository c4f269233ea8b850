using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using NurbsLibrary;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// Upcomming Version
/// </summary>
public class CurveBoolenear2
{
    /// <summary>
    /// Both curve sets lie on this surface, and the boolean is worked out there.
    /// </summary>
    public SurfaceBase WorkSurface;

    /// <summary>
    /// The first operand may hold several loops; the second is a single loop.
    /// </summary>
    public CoedgeBrep[][] Curves1;

    public CoedgeBrep[] Curves2;

    internal CoedgeBrep[] cur2;

    internal CoedgeBrep[] ss;

    bool[] s1s;
    bool[] s2s;

    bool isdiff;

    /// <summary>
    /// Constructor For Boolean
    /// </summary>
    /// <param name="isdiff">if divarance</param>
    public CurveBoolenear2(SurfaceBase s1, CoedgeBrep[][] curves1, CoedgeBrep[] curves2, bool isdiff)
    {
    }
    /// <summary>
    /// internal delete work curves
    /// </summary>
    void DeleteWorkCurves()
    {
    }
    /// <summary>
    /// Sort boolean curves
    /// </summary>
    CoedgeBrep[] BoolCurveSort(CoedgeBrep[] cur2, CoedgeBrep[] cur1)
    {
        return null;
    }
    void AssignCurvesInfo()
    {
    }
    /// <summary>
    /// Ends of Curve is Intersection
    /// </summary>
    public BooleanResult2[] GetDifference()
    {
        return null;
    }

    public BooleanResult2[] GetIntersection()
    {
        return null;
    }

    /// <summary>
    /// first, last and dif choose which operand's pieces are kept and whether the difference rule
    /// applies.
    /// </summary>
    BooleanResult2[] GetBoolCurves(bool first, bool last, bool dif)
    {

        return null;

    }
}
