/*
 * Holds a compression check: buckling lengths LBuck2 and LBuck3, the force N, the values Pn and
 * PnCapacity, and a stored Safe ratio. All of these are set from outside, and no value is derived
 * from another here.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class Compression
{
    float fI;
    float fcr;
    float Flex;
    float Tor;
    float flex_inelastic;
    float flex_elastic;

    public float LBuck2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float LBuck3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    public float N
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


    /// <summary>
    /// Kept beside Pn as its own value; this class neither links nor compares the two.
    /// </summary>
    public float PnCapacity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    /// <summary>
    /// Not recomputed from N and Pn; it must be assigned to match them.
    /// </summary>
    public float Safe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    /// <summary>
    /// Strictly below 1, so a Safe of exactly 1 or NaN fails.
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
    public Compression()
    {

    }
}
