/*
 * Static entry points for intersecting two surfaces: one general method, and four overloads for
 * specific surface pairs chosen by the arguments' compile-time types. Every method returns null.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;



namespace ZENTEZO.SolidL.Surfaces;

public static class  SurfaceIntersect
{
    public static Curves3dBase[]? GeneralIntersect(SurfaceBase a,SurfaceBase b)
    {
        return null;
    }

    public static Curves3dBase[]? Intersect(CylinderSurface a, PlanarSurface b)
    {
        return null;
    }
    
    public static Curves3dBase[]? Intersect(PlanarSurface a, PlanarSurface b)
    {
        return null;
    }
    
    public static Curves3dBase[]? Intersect(SphereSurface a, PlanarSurface b)
    {
        return null;
    }
    
    public static Curves3dBase[]? Intersect(SphereSurface a, SphereSurface b)
    {
        return null;
    }
}
