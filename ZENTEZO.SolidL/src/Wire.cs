using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

/// <summary>
/// A closed loop of points bounding a planar face (or one of its holes); the last point joins the
/// first.
/// </summary>
public class Wire
{
    public Vector3d[] Points;

    public Wire(params Vector3d[] points)
    {
        Points = points;
    }

    /// <summary>Newell normal of the loop; its length is twice the enclosed area.</summary>
    public Vector3d GetAreaNormal()
    {
        var n = new Vector3d();
        for (int i = 0; i < Points.Length; i++)
        {
            var p = Points[i];
            var q = Points[(i + 1) % Points.Length];
            n.x += (p.y - q.y) * (p.z + q.z);
            n.y += (p.z - q.z) * (p.x + q.x);
            n.z += (p.x - q.x) * (p.y + q.y);
        }
        return n;
    }

    public void Translate(Vector3d moveVector)
    {
        for (int i = 0; i < Points.Length; i++)
            Points[i] += moveVector;
    }

    public void Invert()
    {
        System.Array.Reverse(Points);
    }

    public Wire CreateCopy() => new Wire((Vector3d[])Points.Clone());
}
