#nullable disable warnings
#pragma warning disable 1591


using System.Runtime.CompilerServices;
using KesitHesap.Map;

namespace KesitHesap.AddIns.LoadsNew;

/// <summary>
/// End forces of one frame under a response-spectrum case.
/// </summary>
public sealed class FrameResultResponseFloat: ResbaseFloat
{
    /// <summary>
    /// ends results of the local forces ; the results form here is shared all resbases and results uses this to calculate suitable results 
    /// that loads sum.
    /// </summary>
    private float[] localendforcesfloat;

    public FrameResultResponseFloat(FrameFE it, LoadCaseResponseSpectrum loadCase)
    {
        FillFrameResponsresp(it, loadCase);
    }

    public override float[] GetStartEndForce(FrameFE it)
    {
        return localendforcesfloat;
    }

    /// <summary>
    /// Same rule as the static case: end-J forces 6-11 are copied into slots 0-5 unless the
    /// matching ELforTingStatus flag is set.
    /// </summary>
    public override float[] GetEndEndForce(FrameFE it)
    {
        var rsgc = new float[12];
        var relrig = it.ELforTingStatus;
        // localendforcesfloat is never assigned in this class, so this line throws
        // NullReferenceException.
        if (!relrig[0]) rsgc[0] = localendforcesfloat[6];
        if (!relrig[1]) rsgc[1] = localendforcesfloat[7];
        if (!relrig[2]) rsgc[2] = localendforcesfloat[8];
        if (!relrig[3]) rsgc[3] = localendforcesfloat[9];
        if (!relrig[4]) rsgc[4] = localendforcesfloat[10];
        if (!relrig[5]) rsgc[5] = localendforcesfloat[11];
        return rsgc;
    }

    private void FillFrameResponsresp(FrameFE it, LoadCaseResponseSpectrum loadCaseResponseSpectrum)
    {
    }

    public override void CalculateForceAtRelativeDistance(FrameFE it, double relrelativeDistance, Tesir irel)
    {
    }
}
