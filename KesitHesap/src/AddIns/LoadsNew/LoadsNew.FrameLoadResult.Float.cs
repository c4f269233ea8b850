#nullable disable warnings
#pragma warning disable 1591
using System.Runtime.CompilerServices;

namespace KesitHesap.AddIns.LoadsNew;

/// <summary>
/// End forces of one frame under a user-defined static load case.
/// </summary>
public sealed class FrameResultFloat: ResbaseFloat
{
    /// <summary>
    /// the results does always cares about local but if the localendforcesfloat has only itself; 
    /// that results shows the results of the frame itself, if it also has its joint's results,
    /// that shows the results which has all of the loads and the localendforcesfloat has the results of the itself, then 
    /// uses replaces the joint's endforces to the results of joint load results, so then the end point results are 
    /// replaced.
    /// </summary>
    private FrameLoad[] FrameCaseLoads;

    /// <summary>
    /// ends results of the local forces ; the results form here is shared all resbases and results uses this to calculate suitable results 
    /// that loads sum.
    /// </summary>
    private float[] localendforcesfloat;

    /// <summary>
    /// Only collects the loads of this case; localendforcesfloat stays unset here.
    /// </summary>
    internal FrameResultFloat(FrameFE it, LoadCase loadCase)
    {
        FillFrameCaseload(it, loadCase);
    }

    public override float[] GetStartEndForce(FrameFE it)
    {
        return localendforcesfloat;
    }

    /// <summary>
    /// Builds a 12-slot array with only slots 0-5 filled, taken from the end-J forces at 6-11. A
    /// component is zeroed when its ELforTingStatus flag is true. Slots 6-11 are always zero.
    /// </summary>
    public override float[] GetEndEndForce(FrameFE it)
    {
        var rsgc = new float[12];
        var relrig = it.ELforTingStatus;
        // Throws NullReferenceException while localendforcesfloat is unset.
        if (!relrig[0]) rsgc[0] = localendforcesfloat[6];
        if (!relrig[1]) rsgc[1] = localendforcesfloat[7];
        if (!relrig[2]) rsgc[2] = localendforcesfloat[8];
        if (!relrig[3]) rsgc[3] = localendforcesfloat[9];
        if (!relrig[4]) rsgc[4] = localendforcesfloat[10];
        if (!relrig[5]) rsgc[5] = localendforcesfloat[11];
        return rsgc;
    }

    private void FillFrameCaseload(FrameFE it, LoadCase loadCase)
    {
        // Loads applied to this frame under the given case, searched among the global frames by
        // frame Id.
        FrameLoad[] loadCaseUDF = Frame.FindLoadCaseOnFrame(Residınfo.globalframes, it.Frame.Id, loadCase).ToArray();
        FrameCaseLoads = loadCaseUDF;
    }

    public override void CalculateForceAtRelativeDistance(FrameFE it, double relrelativeDistance, Tesir irel)
    {
    }

    internal void FillForceEffects(FrameFE frame, double relrelativeDistance2, Span<float> p0)
    {

    }
}
