using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using NurbsLibrary;

namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// One boolean region on a face: an outer bound, optional holes and any nested results.
/// </summary>
public class BooleanResult2
{
    public CoedgeBrep[] Bounds;
    /// <summary>
    /// One flag for each bound coedge.
    /// </summary>
    public bool[] ismain;
    public List<CoedgeBrep[]> Holes;
    internal List<BooleanResult2> InternalBooleanResult2s;

    bool Isin;

    public bool isdelete;

    /// <summary>
    /// The copy gets cloned bound coedges, so editing the copy leaves this result's coedges
    /// unchanged.
    /// </summary>
    public BooleanResult2 CreateCopyWithBoundCoedgeClone()
    {
        return null;
    }

    /// <summary>
    /// Current BooleanResult on first suface.
    /// </summary>
    /// <returns>true:result surface is in another surface.<br/>fale:result suface is not in another surface.</returns>
    public bool IsIn() => true;


    internal void SetFirstCur()
    {
    }

    bool IsShareSmae(BooleanResult2 rs, BooleanResult2[] rrs) => true;


    /// <param name="surface">Result surface.</param>
    public SolidFaceBrep CreateFace(SurfaceBase surface)
    {
        return null;
    }

    /// <summary>
    /// Returns the results built from this one with its orientation reversed.
    /// </summary>
    internal BooleanResult2[] ReverseBooleanResult()
    {
        return null;
    }

    /// <summary>
    /// Returns the updated results; cur_bools is an extra output that is always assigned.
    /// </summary>
    internal static BooleanResult2[] UpdateCurves(BooleanResult2 cur_res, out BooleanResult2[] cur_bools)
    {
        cur_bools = null;
        return null;
    }
}
