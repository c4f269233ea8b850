/*
 * Models a curve collapsed to one point, so it has zero length. Meshing repeats Position, and
 * splitting or copying yields another point there.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL.Curves;

/// <summary>A curve standing at one point: every parameter gives Position.</summary>
public class PointCurve : Curves3dBase
{
    public Vector3d Position;

    public PointCurve(Vector3d position)
    {
        Position = position;
    }

    public override double GetLength() => 0;

    public override Curves3dBase CreateSplitCurve(double p0, double p1) => new PointCurve(Position);

    public override void InvertCurve()
    {
    }

    /// <summary>
    /// Reports closed because its start and end coincide; inverting it changes nothing.
    /// </summary>
    public override bool IsClosed() => true;

    public override Vector3d[] GetMeshPoints(double start, double end, int point_count)
        => Enumerable.Repeat(Position, point_count).ToArray();

    public override Curves3dBase CreateCopy() => new PointCurve(Position);
}
