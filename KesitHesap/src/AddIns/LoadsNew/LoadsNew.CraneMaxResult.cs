/*
 * Crane maximum-load results for one frame, created by ResbaseFloat.CalculateFrameResult for each
 * LoadCaseCranMax and stored under that case's Id in frameresglobal.
 */
#nullable disable warnings
#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace KesitHesap.AddIns.LoadsNew;

/// <summary>
/// Both end-force getters return null, so consumers must null-check crane results.
/// </summary>
internal sealed class CraneMaxResultFloat(FrameFE it, LoadCaseCranMax b) : ResbaseFloat
{
    private LoadCaseCranMax parentload = b;
    private FrameResultFloat[] result;

    private void DesignPrimitiveCaresObject()
    {
    }
    /// <summary>
    /// Writes nothing into irel, so any force read from it afterwards is whatever the caller
    /// already set.
    /// </summary>
    public override void CalculateForceAtRelativeDistance(FrameFE it, double relativeDistance, Tesir irel)
    {
    }

    public override float[] GetEndEndForce(FrameFE it)
    {
        return null;
    }

    public override float[] GetStartEndForce(FrameFE it)
    {
        return null;
    }
}
