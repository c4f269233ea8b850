using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.Shapes
{
    public partial class Surface4Edge
    {
        /// <summary>
        /// The grids CreatePoints works out for each edge (averaged into the mesh points).
        /// </summary>
        List<Vector3d[,]> Edges = new List<Vector3d[,]>();

        /// <summary>
        /// The surface on the edges in slot order (a loop of three repeats its last edge).
        /// </summary>
        public static Surface4Edge CreateSurface(EdgeBase[] edges) => CreateSurface(edges[0], edges[1], edges[2], edges[edges.Length - 1], out _, out _);

        public Surface4Edge Clone() => (Surface4Edge)CreateCopy();

        /// <summary>
        /// The surface on four corners in loop order: its edges are the lines p1 to p2, p2 to p3,
        /// p3 to p4 and p4 to p1, U split along the first and V along the second.
        /// </summary>
        public Surface4Edge(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            var corners = new[] { p1, p2, p3, p4 };
            for (int i = 0; i < 4; i++)
            {
                SetEdge(i, new EdgeLine(new ShapePoint(corners[i]), new ShapePoint(corners[(i + 1) % 4])));
            }
            SplitU = Edge1_1.SplitInfo;
            SplitV = Edge2_1.SplitInfo;
            CreateCurves();
        }

        /// <summary>
        /// The division the mesh grid is built with: the U split.
        /// </summary>
        public SplitInfo SplitInfo => SplitU;

        public MeshTypes MeshType { get; set; }

        /// <summary>
        /// The mesh of CreateMeshPoints: node (i, j) is number i (SplitV.N + 1) + j, at (u, v) =
        /// (i / SplitU.N, j / SplitV.N), joined to its next node along u and along v. An undivided
        /// surface (SplitU.N 0) is one cell on its four corners, as the space truss lays it.
        /// </summary>
        public override ComputeData GetComputeData()
        {
            var c = GetSortedEdges().Select(e => e.GetStartPoint().pos).ToArray();
            var grid = SplitU.N > 0 ? CreateMeshPoints() : new[,] { { c[0], c[3] }, { c[1], c[2] } };
            int nu = grid.GetLength(0), nv = grid.GetLength(1);
            var pairs = new List<Vector2d>();
            for (int k = 0; k < nu * nv; k++)
            {
                if (k % nv + 1 < nv) pairs.Add(new Vector2d(k, k + 1));
                if (k / nv + 1 < nu) pairs.Add(new Vector2d(k, k + nv));
            }
            return new ComputeData
            {
                Nodes = grid.Cast<Vector3d>().ToArray(),
                UVNodes = Enumerable.Range(0, nu * nv).Select(k => new Vector2d((double)(k / nv) / (nu - 1), (double)(k % nv) / (nv - 1))).ToArray(),
                Triangles = pairs.ToArray(),
            };
        }

        /// <summary>
        /// Builds each edge's curve on this surface.
        /// </summary>
        public void CreateCurves()
        {
            foreach (var edge in edges)
            {
                edge?.CreateCurve(this);
            }
        }
    }

    /// <summary>
    /// What a NURBS curve is built from: order, weighted control points, the edges it spans and its
    /// surface.
    /// </summary>
    public class NurbConstruct
    {
        /// <summary>
        /// Degree + 1; cubic unless given.
        /// </summary>
        public int Order = 4;
        public Vector4d[] Points;
        public EdgeBase[] Edges;
        public SurfaceBase Region;
    }

    public static class NurbCurveBuilder
    {
        /// <summary>
        /// The rational clamped uniform B-spline of degree Order - 1 on the construct's weighted
        /// control points, sampled at four times as many points (de Boor in homogeneous points).
        /// </summary>
        public static Curve CreateCurve(NurbConstruct nc)
        {
            var cp = nc.Points;
            int n = cp.Length, p = System.Math.Max(1, System.Math.Min(nc.Order - 1, n - 1));
            if (n < 2)
            {
                return new Curve(cp.Select(q => new Vector3d(q.x, q.y, q.z)).ToArray());
            }
            var knots = Enumerable.Range(0, n + p + 1).Select(i => System.Math.Max(0, System.Math.Min(1, (double)(i - p) / (n - p)))).ToArray();
            var samples = new Vector3d[n * 4 + 1];
            for (int k = 0; k < samples.Length; k++)
            {
                double t = (double)k / (samples.Length - 1);
                int span = p;
                while (span < n - 1 && knots[span + 1] <= t) span++;
                var d = Enumerable.Range(0, p + 1).Select(j => new[] { cp[span - p + j].x * cp[span - p + j].w, cp[span - p + j].y * cp[span - p + j].w, cp[span - p + j].z * cp[span - p + j].w, cp[span - p + j].w }).ToArray();
                for (int r = 1; r <= p; r++)
                    for (int j = p; j >= r; j--)
                    {
                        int i = span - p + j;
                        double den = knots[i + p - r + 1] - knots[i], a = den == 0 ? 0 : (t - knots[i]) / den;
                        for (int c = 0; c < 4; c++) d[j][c] = d[j - 1][c] * (1 - a) + d[j][c] * a;
                    }
                samples[k] = new Vector3d(d[p][0] / d[p][3], d[p][1] / d[p][3], d[p][2] / d[p][3]);
            }
            return new Curve(samples);
        }
    }

    public static class SurfaceCurveExtensions
    {
        /// <summary>
        /// Turns the curve's points by the matrix, in place.
        /// </summary>
        public static void Rotate(this Curve curve, MatrixDG matrix)
        {
            curve.Points = curve.Points.Select(matrix.Transform).ToArray();
        }

        extension(Vector3d[] points)
        {
            /// <summary>
            /// The number of the curve's points.
            /// </summary>
            public int Count => points.Length;
        }
    }
}
