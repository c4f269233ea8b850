/*
 * Holds a bending check about axes 2 and 3, with moments Mu2, Mu3, Mn2 and Mn3 and a
 * BendingResultType for each Mn. Safe2 and Safe3 are worked out on every read from those moments.
 * Safe is stored by whatever fills the object and is not derived from Safe2 or Safe3, so changing
 * a moment leaves Safe and IsYeterli as they were. Any check of the result should read IsYeterli,
 * which compares only Safe with 1.
 */
using System;
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class BendingResult
{
    float Mz;
    float My;
    float MRatio;
    BendingResultType MzType;
    float M_Ratioy;
    BendingResultType MyType;
    float M_RatioLTB;

    public float Mu2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Mu3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Mn2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }


    public BendingResultType M2Type
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }


    public float Mn3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    public BendingResultType M3Type
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    /// <summary>
    /// The absolute ratio, so the sign of either moment does not count: Mu2 -40 with Mn2 100 gives
    /// 0.4. A zero Mn2 gives infinity, or NaN when Mu2 is also zero.
    /// </summary>
    public float Safe2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Math.Abs(Mu2 / Mn2);
        }
    }
    public float Safe3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Math.Abs(Mu3 / Mn3);
        }
    }
    /// <summary>
    /// Set from outside; it does not follow Safe2 or Safe3 on its own.
    /// </summary>
    public float Safe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    /// <summary>
    /// Strictly below 1. A Safe of exactly 1, or NaN, is not enough.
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
    public BendingResult()
    {

    }
}
