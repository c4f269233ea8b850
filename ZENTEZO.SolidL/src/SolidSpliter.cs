/*
 * Static routines that split a SolidBrep by a planar surface or a PlaneD, plus one that builds the
 * cutting body.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

public class SolidSpliter
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidBrep SplitSolid(SolidBrep solidtoSpilt, PlanarSurface planeSurface, double distance, Vector3d? direction = null)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidBrep SplitSolid(SolidBrep solidtoSpilt, PlaneD plane, double distance, Vector3d? direction = null, bool invert = true)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static SolidBrep CreatePlaneCutSolid(PlaneD plane, double distance = 100, double size = 100, Vector3d? direction = null)
    {
        // The cutting body is a SolidBrepBuilder cuboid on the plane, sized by distance and size,
        // which both default to 100.
        return SolidBrepBuilder.Cuboid(plane, distance, size);
    }
}
