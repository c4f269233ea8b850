/*
 * Wraps one coedge per curveinfo2 record together with boolean flags, and declares
 * CurveLoopCreator2, whose static methods take a surface and an array of these records and return
 * BooleanResult2 arrays, passing that same record array between its helpers.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL.Curves;
public class curveinfo2
{
    public curveinfo2(CoedgeBrep coedge1)
    {
    }

    public bool IsClosed()
    {
        return true;
    }

    public curveinfo2 CreateCopy()
    {
        return null;
    }
    public CoedgeBrep coedge;
    public bool ismaincurve;
    /// <summary>
    /// Private, so only the record itself can change this flag.
    /// </summary>
    private bool isinverted;
    public bool isv1connected;

    /// <summary>
    /// Unlike the other flags this is an auto-property; records are mutable class instances, so a
    /// flag set through one reference is seen through every other reference to the same record.
    /// </summary>
    public bool isused { get; set; }
}

/// <summary>
/// Upcomming version for creating closed and bounded lopps.
/// </summary>
public static class CurveLoopCreator2
{
    /// <summary>
    /// Upcomming version for creating closed and bounded lopps.
    /// </summary>
    public static BooleanResult2[] CreateLoops(SurfaceBase surface, curveinfo2[] crvs)
    {
        return null;
    }

    static BooleanResult2[] CreateCurvesFromPoints(SurfaceBase surface, curveinfo2[] crvs, bool isdiff)
    {
        return null;
    }
    static void InvertAllCurve(curveinfo2[] crvs)
    {

    }
    static BooleanResult2[] GetArrangeBoundFaces(SurfaceBase sfc, BooleanResult2[] faces)
    {
        return null;
    }
    static curveinfo2 GetFirstElement(curveinfo2[] crvs, bool isdiff)
    {

        return null;
    }
    static curveinfo2 GetNextCurveOnLoop(curveinfo2 crv, curveinfo2 cre, curveinfo2[] crvs)
    {

        return null;

    }
    static bool IsPossible(curveinfo2 ss, curveinfo2 dd)
    {
        return true;
    }


}
