/*
 * Holds a tension check with the force N and the values T and T_Kırılma, plus a stored Safe ratio.
 * Safe is assigned from outside; this class does not pick between T and T_Kırılma or divide N by
 * either.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class Tension
{
    float Ag;
    float Ae;
    float fyMora;
    float fuMora;

    public float N
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float T
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float T_Kırılma
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    public float Safe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    /// <summary>
    /// Strictly below 1, so a ratio of exactly 1, or NaN, fails.
    /// </summary>
    public bool IsYeterli
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Safe < 1;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Tension()
    {

    }
}
