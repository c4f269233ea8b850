/*
 * Holds a torsion check with the moment T, the value Tn and a stored Safe ratio. Safe is set from
 * outside rather than worked out from T and Tn.
 */
using System.Runtime.CompilerServices;

namespace Designer.Steel.SteelSectionResults;

public class Torsion
{
    float C;
    float Aoh;
    float AREA;
    public float T
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set; [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public float Tn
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
    /// Strictly below 1, so exactly 1 or NaN gives false.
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
    public Torsion()
    {

    }
}
