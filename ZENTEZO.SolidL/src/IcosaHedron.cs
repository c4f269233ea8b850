/*
 * Builds a triangle mesh on a sphere. The 12 icosahedron corners are scaled onto the sphere and
 * joined into 20 triangles, and each triangle is then cut into a grid of smaller ones whose points
 * are all pushed onto the sphere. Every point enters Vertices through AddVertex, and results hold
 * indices into Vertices rather than points. Each triangle adds its own points, so neighbouring
 * triangles get duplicate vertices at shared edges, and the first corners stay in the list unused.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

/// <summary>
/// Triangles of a sphere made from an icosahedron; the results index Vertices.
/// </summary>
public class IcosaHedron
{
    /// <summary>
    /// Matches Vertices.Count so that AddVertex can return the new point's index; it stays in step
    /// only while Vertices grows through AddVertex alone.
    /// </summary>
    int vertexCount = 0;
    public List<Vector3d> Vertices = new List<Vector3d>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    int AddVertex(Vector3d point)
    {
        Vertices.Add(point);
        // Post-increment returns the index the point has just taken: the first call returns 0 and
        // leaves the counter at 1.
        return vertexCount++;
    }

    /// <summary>Cuts each edge of the given triangles by subdivisions extra points.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IcosaHedron.IcosaHedronResult[] Create(IcosaHedron.IcosaHedronResult[] existingResults, int subdivisions, double radius, Vector3d center)
    {
        // The triangles' indices are looked up in this instance's Vertices, so existingResults
        // must come from the same IcosaHedron.
        return Subdivide(subdivisions, radius, center, existingResults.ToList());
    }

    /// <summary>
    /// The 20 triangles of the icosahedron on the sphere, each edge then cut by count extra
    /// points.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IcosaHedron.IcosaHedronResult[] Create(int count, double radius, Vector3d center)
    {
        // The golden ratio, about 1.618; the points (±1, ±t, 0) and their cyclic permutations are
        // the icosahedron's corners.
        double t = (1 + Math.Sqrt(5)) / 2;
        var corners = new[]
        {
            new Vector3d(-1, t, 0), new Vector3d(1, t, 0), new Vector3d(-1, -t, 0), new Vector3d(1, -t, 0),
            new Vector3d(0, -1, t), new Vector3d(0, 1, t), new Vector3d(0, -1, -t), new Vector3d(0, 1, -t),
            new Vector3d(t, 0, -1), new Vector3d(t, 0, 1), new Vector3d(-t, 0, -1), new Vector3d(-t, 0, 1),
        };
        // Offsets the corner indices by the vertices already added, so a later call on the same
        // instance still points at its own corners.
        int first = vertexCount;
        foreach (var c in corners)
            AddVertex(center + c.Normalize() * radius);
        // Sixty indices read three at a time below, one triangle per triple.
        int[] f =
        {
            0, 11, 5, 0, 5, 1, 0, 1, 7, 0, 7, 10, 0, 10, 11,
            1, 5, 9, 5, 11, 4, 11, 10, 2, 10, 7, 6, 7, 1, 8,
            3, 9, 4, 3, 4, 2, 3, 2, 6, 3, 6, 8, 3, 8, 9,
            4, 9, 5, 2, 4, 11, 6, 2, 10, 8, 6, 7, 9, 8, 1,
        };
        var results = new List<IcosaHedronResult>();
        for (int i = 0; i < f.Length; i += 3)
            results.Add(new IcosaHedronResult(first + f[i], first + f[i + 1], first + f[i + 2]));
        // With count 0 each face still goes through Subdivide, which gives 20 triangles built on
        // newly added copies of the corners.
        return Subdivide(count, radius, center, results);
    }

    /// <summary>
    /// Splits each triangle into (subdivisions + 1)² by cutting its edges into equal parts,
    /// every new point pushed onto the sphere.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IcosaHedron.IcosaHedronResult[] Subdivide(int subdivisions, double radius, Vector3d center, List<IcosaHedron.IcosaHedronResult> results)
    {
        var output = new List<IcosaHedronResult>();
        foreach (var tri in results)
        {
            Vector3d a = Vertices[tri.v1], b = Vertices[tri.v2], c = Vertices[tri.v3];
            // Side a→b as subdivisions + 2 points including both ends; with subdivisions 2 this is
            // a, two inner points, then b.
            var left = new[] { a }.Concat(InterpolatePoints(a, b, subdivisions)).Concat(new[] { b }).ToArray();
            var right = new[] { a }.Concat(InterpolatePoints(a, c, subdivisions)).Concat(new[] { c }).ToArray();
            var rows = new List<int[]>();
            for (int r = 0; r < left.Length; r++)
            {
                // Row r runs from left[r] to right[r] with r − 1 inner points, so it holds r + 1
                // points: row 0 is a alone and row 1 holds just its two ends.
                var row = r == 0
                    ? new[] { left[0] }
                    : new[] { left[r] }.Concat(InterpolatePoints(left[r], right[r], r - 1)).Concat(new[] { right[r] }).ToArray();
                // Points are interpolated on the flat triangle and only then projected onto the
                // sphere.
                rows.Add(row.Select(p => AddVertex(center + (p - center).Normalize() * radius)).ToArray());
            }
            // Between rows r and r + 1 there are r + 1 upward and r downward triangles. Summed
            // over n = subdivisions + 1 row gaps, this gives n² triangles per input, for example 4
            // when subdivisions is 1.
            for (int r = 0; r + 1 < rows.Count; r++)
            {
                // Both upward and downward triangles keep the a, b, c winding of the input
                // triangle.
                for (int k = 0; k <= r; k++)
                    output.Add(new IcosaHedronResult(rows[r][k], rows[r + 1][k], rows[r + 1][k + 1]));
                for (int k = 0; k < r; k++)
                    output.Add(new IcosaHedronResult(rows[r][k], rows[r + 1][k + 1], rows[r][k + 1]));
            }
        }
        return output.ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    Vector3d[] InterpolatePoints(Vector3d start, Vector3d end, int count)
    {
        // A negative count throws; zero returns an empty array, which is how row 1 gets only its
        // two ends.
        if (count < 0)
            throw new Exception();

        // the count points strictly between start and end, evenly spaced
        var points = new Vector3d[count];
        for (int i = 0; i < count; i++)
            points[i] = start + (end - start) * ((i + 1.0) / (count + 1));
        return points;
    }

    public struct IcosaHedronResult
    {
        public int v1;
        public int v2;
        public int v3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IcosaHedronResult(int first, int second, int third)
        {
            v1 = first;
            v2 = second;
            v3 = third;
        }
    }
}
