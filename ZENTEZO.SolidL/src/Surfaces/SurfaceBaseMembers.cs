using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Surfaces;

/// <summary>The evaluation members every surface gives (the part of SurfaceBase its surfaces override).</summary>
public abstract partial class SurfaceBase
{
    /// <summary>Point of the surface at raw parameters u, v.</summary>
    public abstract Vector3d GetCoord(double u, double v);

    /// <summary>Raw parameters of the surface point nearest to coord.</summary>
    public abstract Vector2d GetCoordUv(Vector3d coord);

    /// <summary>Surface normal at raw parameters (not necessarily unit length).</summary>
    public abstract Vector3d GetNormal(Vector2d uvcoord);

    /// <summary>Unit normals at each of the points.</summary>
    public Vector3d[] GetNormal(Vector3d[] coords) => coords.Select(c => GetNormal(c)).ToArray();

    public abstract void Move(Vector3d direction);

    public abstract void Transform(MatrixDG matrix);

    protected abstract Vector2d UVToScaledUV(Vector2d uvcoord);

    protected abstract Vector2d ScaledUVToUV(Vector2d uvcoord);

    /// <summary>The kind of the surface.</summary>
    public STSurfaceType Type => this switch
    {
        PlanarSurface => STSurfaceType.PLANE,
        CylinderSurface => STSurfaceType.CYLINDER,
        SphereSurface => STSurfaceType.SPHERE,
        Torus => STSurfaceType.TORUS,
        RevolvedSurface => STSurfaceType.REVOLVED,
        SpiralSurface => STSurfaceType.SPIRAL,
        _ => STSurfaceType.OTHER,
    };
}
