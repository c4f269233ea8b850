/*
 * Defines the abstract base for float result objects, one per frame and load case, and builds
 * them. CalculateFrameResult stores, under the frame's Id in a shared static table, an array
 * indexed by load case Id. It fills that array with user-defined, crane-max and response-spectrum
 * results. Subclasses supply start and end forces and the force at a relative distance.
 */
#nullable disable warnings
#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace KesitHesap.AddIns.LoadsNew;

public abstract class ResbaseFloat
{
    /// <summary>
    /// Indexed by frame Id, so frame Ids must stay below 10,000,000; each entry holds one result
    /// per load case Id.
    /// </summary>
    public static ResbaseFloat[][] frameresglobal = new ResbaseFloat[10000000][];

    public abstract float[] GetStartEndForce(FrameFE it);

    public abstract float[] GetEndEndForce(FrameFE it);

    public abstract void CalculateForceAtRelativeDistance(FrameFE it, double relativeDistance, Tesir irel);

    internal static void CalculateFrameResult(FrameFE it)
    {
        // The length is one more than the largest Id in either list. For example, Gloads Ids 0 and
        // 3 with crane Id 5 give Max(4, 6) = 6. Empty lists give length 0, and slots matching no
        // case stay null. This replaces any earlier array for the frame.
        var cur = frameresglobal[it.Frame.Id]
            = new ResbaseFloat[Math.Max(
                Residınfo.Gloads.Select(l => l.Id + 1).DefaultIfEmpty(0).Max(),
                Residınfo.CraneGloads.Select(l => l.Id + 1).DefaultIfEmpty(0).Max())];
        foreach(var lll in Residınfo.Gloads.OfType<LoadCaseUDF>())
            cur[lll.Id] = new FrameResultFloat(it, lll);
        foreach(var lll in Residınfo.CraneGloads.OfType<LoadCaseCranMax>())
            cur[lll.Id] = new CraneMaxResultFloat(it, lll);
        // If a response-spectrum Id equals an Id already filled, this later loop overwrites that
        // slot.
        foreach (var lll in Residınfo.Gloads.OfType<LoadCaseResponseSpectrum>())
            cur[lll.Id] = new FrameResultResponseFloat(it, lll);
    }

    /// <summary>
    /// Chooses the result type from the case's runtime type; any other case type throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static ResbaseFloat CreateResults(FrameFE it, LoadCase lll)
    {
        switch (lll)
        {
            case LoadCaseUDF udf:
                return new FrameResultFloat(it, lll);
            case LoadCaseResponseSpectrum spectrum:
                return new FrameResultResponseFloat(it, spectrum);
            case LoadCaseCranMax crn:
                return new CraneMaxResultFloat(it, crn);
            default:
                throw new ArgumentOutOfRangeException(nameof(lll));
        }
    }
}
