using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

/// <summary>
/// A bilinear surface through four control points laid out two by two: the curve's points are
/// (u 0, v 0), (u 1, v 0), (u 0, v 1) and (u 1, v 1).
/// </summary>
public class SurfaceD
{
    public SurfaceD(ZENTEZO.Graphics.Curves.Curve controlpoints)
    {
        ControlPoints = controlpoints.Points;
    }

    public Vector3d[] ControlPoints { get; }

    /// <summary>
    /// Its boundary as a loop: (0, 0), (1, 0), (1, 1), (0, 1).
    /// </summary>
    public Vector3d[] Boundary => new[] { ControlPoints[0], ControlPoints[1], ControlPoints[3], ControlPoints[2] };
}
