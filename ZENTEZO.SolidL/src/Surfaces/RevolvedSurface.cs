using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Surfaces;

/// <summary>Base of surfaces swept around an axis through Center; it owns moving the center.</summary>
public abstract class RevolvedSurface : SurfaceBase
{
    public Vector3d Center;

    public override void Move(Vector3d direction)
    {
        Center += direction;
    }

    public override void Transform(MatrixDG matrix)
    {
        Center = matrix.Transform(Center);
    }
}
