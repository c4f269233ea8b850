/*
 * Holds a check in one direction, with Vu, Vn and a stored Safe ratio. Safe is assigned from
 * outside rather than computed from Vu and Vn.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class SingleDesignResult
{
    float Cv;
    float Aw;
    float Shear_Ratio;
    public float Vu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    public float Vn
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
    /// True only when Safe is strictly below 1; NaN or exactly 1 gives false.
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
    public SingleDesignResult()
    {

    }
}
