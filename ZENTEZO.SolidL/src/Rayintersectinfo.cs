/*
 * Keeps a public length and offers a plane intersection whose nullable out point comes back null
 * from this body.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;
using System.Numerics;

namespace ZENTEZO.SolidL;

public class Rayintersectinfo
{
    public double length;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Rayintersectinfo(Vector3d a, Vector3d b)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void intersectplane(ref PlaneD planeD, out Vector3d? b)
    {
        b = null;
    }
}
