using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

/// <summary>A triangle mesh in 3D: points, a normal at each point, three indices a triangle.</summary>
public class TriangleResult3d
{
    public int CoveredDimension;
    public bool IsCounterClockWise;
    public Vector3d[] Points;
    public Vector3d[] Normals;
    public int[] Indices;

    public TriangleResult3d(int coveredDimension, bool isCounterClockWise)
    {
        CoveredDimension = coveredDimension;
        IsCounterClockWise = isCounterClockWise;
    }

    /// <summary>
    /// Turns round every triangle whose winding disagrees with the surface normal at its centre,
    /// so all triangles face the way the surface does (counter-clockwise seen from the normal's
    /// side, or clockwise when IsCounterClockWise is false).
    /// </summary>
    public void CheckConvexTriangles(SurfaceBase surface)
    {
        for (int i = 0; i + 2 < Indices.Length; i += 3)
        {
            var a = Points[Indices[i]];
            var b = Points[Indices[i + 1]];
            var c = Points[Indices[i + 2]];
            var n = (b - a).Cross(c - a);
            var sn = surface.GetNormal((a + b + c) / 3);
            if (n.Dot(sn) < 0 == IsCounterClockWise)
                (Indices[i + 1], Indices[i + 2]) = (Indices[i + 2], Indices[i + 1]);
        }
    }
}

/// <summary>The triangle buffer of a face or solid, counter-clockwise seen from outside.</summary>
public class Triangles : TriangleResult3d
{
    public Triangles(Vector3d[] points, Vector3d[] normals, int[] indices) : base(2, true)
    {
        Points = points;
        Normals = normals;
        Indices = indices;
    }

    public int Count => Indices.Length / 3;
}

/// <summary>Settings for picking the points a curve gives to a triangulation.</summary>
public class TriangulationOption
{
    /// <summary>Largest distance allowed between the curve and its chords.</summary>
    public double Error = 0.05;
}
