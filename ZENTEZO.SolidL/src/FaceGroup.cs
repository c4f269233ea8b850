/*
 * Holds only an integer priority, which stays at zero until set, because the public constructor
 * assigns nothing.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System.Collections.Concurrent;

namespace ZENTEZO.SolidL;

public class FaceGroup
{
    public int priority;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FaceGroup()
    {
    }
}
