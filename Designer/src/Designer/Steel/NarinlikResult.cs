/*
 * Stores a Narinlik value with its limit and NarinlikMadde label, all three set together by
 * SetData. GetSafeRatio divides the value by the limit, and IsSafe holds when that ratio is below
 * 1.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel;

public class NarinlikResult
{
    public double Narinlik;
    public double NarinlikLimit;
    public string NarinlikMadde;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetData(double narinlik, double narinliklimit, string madde)
    {
        Narinlik = narinlik;
        NarinlikLimit = narinliklimit;
        NarinlikMadde = madde;
    }

    /// <summary>
    /// For example, 150 against a limit of 200 gives 0.75. A zero limit gives infinity, or NaN when
    /// Narinlik is also zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double GetSafeRatio()
    {
        return Narinlik / NarinlikLimit;
    }

    /// <summary>
    /// Strictly below 1: a ratio of exactly 1, or a NaN, counts as not safe.
    /// </summary>
    public bool IsSafe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return GetSafeRatio() < 1;
        }
    }




    [MethodImpl(MethodImplOptions.NoInlining)]
    public NarinlikResult()
    {

    }
}
