/*
 * Holds a shear check in directions 2 and 3, with Vu2, Vu3, Vn2 and Vn3 and the stored ratios
 * Safe2 and Safe3. Unlike the bending result, those ratios are set from outside rather than
 * divided here. The overall Safe is the larger of the two, read on each access, and IsYeterli
 * tests it.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class Shear
{
    float Aw_2;
    float Aw_3;
    float Rv_2;
    float Rv_3;
    float Shear2_Ratio;
    float Shear3_Ratio;
    public float Vu2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Vu3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Vn2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Vn3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    public float Safe2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Safe3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    /// <summary>
    /// Picks the larger ratio. For example, Safe2 0.6 and Safe3 0.8 give 0.8. If Safe2 is NaN the
    /// comparison is false and Safe3 is returned.
    /// </summary>
    public float Safe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Safe2 > Safe3 ? Safe2 : Safe3;
        }
    }
    /// <summary>
    /// Strictly below 1, so the larger ratio decides, and exactly 1 fails.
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
    public Shear()
    {

    }
}
