using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Surfaces;

/// <summary>
/// A circular cylinder of radius r around the axis through Center; u is the angle (0 to 2π,
/// from a perpendicular of the axis), v the height along the axis.
/// </summary>
public class CylinderSurface : RevolvedSurface
{
    public Vector3d Axis;
    public double r;

    public CylinderSurface(Vector3d center, Vector3d axis, double radius)
    {
        Center = center;
        Axis = axis.Normalize();
        r = radius;
    }

    Vector3d XAxis => Axis.GetPerpendicular().Normalize();
    Vector3d YAxis => Axis.Cross(XAxis);

    public override Vector3d GetCoord(double u, double v)
        => Center + XAxis * (r * Math.Cos(u)) + YAxis * (r * Math.Sin(u)) + Axis * v;

    public override Vector2d GetCoordUv(Vector3d coord)
    {
        var d = coord - Center;
        double u = Math.Atan2(d.Dot(YAxis), d.Dot(XAxis));
        if (u < 0) u += 2 * Math.PI;
        return new Vector2d(u, d.Dot(Axis));
    }

    public override Vector3d GetNormal(Vector2d uvcoord)
        => XAxis * Math.Cos(uvcoord.x) + YAxis * Math.Sin(uvcoord.x);

    public override void Transform(MatrixDG matrix)
    {
        var tip = matrix.Transform(Center + Axis);
        base.Transform(matrix);
        Axis = (tip - Center).Normalize();
    }

    /// <summary>Scaled parameters are arc length and height.</summary>
    protected override Vector2d UVToScaledUV(Vector2d uvcoord) => new Vector2d(uvcoord.x * r, uvcoord.y);

    protected override Vector2d ScaledUVToUV(Vector2d uvcoord) => new Vector2d(uvcoord.x / r, uvcoord.y);
}
