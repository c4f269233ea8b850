/*
 * Holds a check of axial force combined with bending about two axes. It carries Pu, Mu2 and Mu3
 * alongside Pn, Mn2 and Mn3, the part ratios Safe_N, Safe_M2 and Safe_M3, and the overall Safe.
 * Every value is assigned from outside, and the class computes nothing except IsYeterli. So the
 * part ratios, Safe and PmmFormuleIndex must be filled in by the caller to agree with the forces.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class PMM
{
    float CmPsiLimitHigh;
    float CmPsiLimitLow;
    float SnCountLimit;
    float t_GClinPsiRatio;
    float Cm2;
    float Cm3;

    /// <summary>
    /// A byte, so whatever index is stored here lies between 0 and 255.
    /// </summary>
    public byte PmmFormuleIndex;
    float Cm7;
    float Cm8;
    float PhiCPhib;
    float Cm11;

    public float Mn2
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
    public float Pn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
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
    public float Pu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    /// <summary>
    /// The part ratios are stored apart from Safe; nothing here adds or compares them, so Safe does
    /// not change when they do.
    /// </summary>
    public float Safe_N
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Safe_M2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Safe_M3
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
    /// True only while the stored Safe is strictly below 1; NaN or exactly 1 gives false.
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
    public PMM()
    {

    }
}
