using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Surfaces;

/// <summary>
/// An unbounded plane through origin with the given normal; u and v run along two in-plane unit
/// axes, so raw and scaled parameters are the same.
/// </summary>
public class PlanarSurface : SurfaceBase
{
    public Vector3d origin;
    public Vector3d normal;

    public PlanarSurface()
    {
    }

    public PlanarSurface(Vector3d origin, Vector3d normal)
    {
        this.origin = origin;
        this.normal = normal;
    }

    public Vector3d Normal => normal;

    Vector3d XAxis => normal.Normalize().GetPerpendicular().Normalize();
    Vector3d YAxis => normal.Normalize().Cross(XAxis);

    public override Vector3d GetCoord(double u, double v) => origin + XAxis * u + YAxis * v;

    public override Vector2d GetCoordUv(Vector3d coord)
    {
        var d = coord - origin;
        return new Vector2d(d.Dot(XAxis), d.Dot(YAxis));
    }

    public override Vector3d GetNormal(Vector2d uvcoord) => normal;

    public override void Move(Vector3d direction)
    {
        origin += direction;
    }

    public override void Transform(MatrixDG matrix)
    {
        var tip = matrix.Transform(origin + normal);
        origin = matrix.Transform(origin);
        normal = (tip - origin).Normalize();
    }

    protected override Vector2d UVToScaledUV(Vector2d uvcoord) => uvcoord;

    protected override Vector2d ScaledUVToUV(Vector2d uvcoord) => uvcoord;

    /// <summary>
    /// The plane the surface lies in.
    /// </summary>
    public PlaneD Plane => new PlaneD(origin, normal);
}
