/*
 * Holds loop data built on a surface from coedge arrays, with one static mesh tolerance shared by
 * every instance.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// Upcomming Version
/// </summary>
public class CurveLoop2dData
{
    /// <summary>
    /// Static and public, so changing it affects every instance at once.
    /// </summary>
    public static double curvemeshtolerance = 0.001;
    double st1, et1, cl1, al_;

    /// <summary>
    /// Upcomming Version
    /// </summary>
    public CurveLoop2dData(SurfaceBase surface, params CoedgeBrep[][] othercurves)
    {

    }
    /// <summary>
    /// Upcomping Versiyon.
    /// </summary>
    public bool IntersectBound(CurveLoop2dData data)
    {
        return true;
    }



    private void CalculateNurbdCurves(SurfaceBase surface, params CoedgeBrep[][] othercurves)
    {

    }
}
