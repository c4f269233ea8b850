/*
 * Holds one deflection check: the largest deflection, the Length and Bölen that set its limit, the
 * iskonsol flag, the load case, two end points and a Safe value.
 */
using BinarySaver;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel;

public class DeflectionResult : SaveObjeBase
{
    public double MaxDeflection;
    public double Length;
    public double Bölen;
    public bool iskonsol;
    public float Safe;
    public string LoadCase;
    public Vector3f Start;
    public Vector3f End;

    /// <summary>
    /// Length / Bölen, with Bölen doubled when iskonsol. For example, Length 6 and Bölen 300 give
    /// 0.02, or 0.01 when iskonsol.
    /// </summary>
    public double Sınır
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Length / (Bölen * (iskonsol ? 2 : 1));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DeflectionResult()
    {

    }
}
