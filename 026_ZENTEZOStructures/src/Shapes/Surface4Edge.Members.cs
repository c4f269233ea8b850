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
        /// The division the mesh grid is built with: the U split.
        /// </summary>
        public SplitInfo SplitInfo => SplitU;

        public MeshTypes MeshType { get; set; }

        /// <summary>
        /// The mesh of CreateMeshPoints: node (i, j) is number i (SplitV.N + 1) + j, at (u, v) =
        /// (i / SplitU.N, j / SplitV.N), joined to its next node along u and along v.
        /// </summary>
        public override ComputeData GetComputeData()
        {
            var grid = CreateMeshPoints();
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
        public int Order;
        public Vector4d[] Points;
        public EdgeBase[] Edges;
        public SurfaceBase Region;
    }

    public static class NurbCurveBuilder
    {
        /// <summary>
        /// Interpolates a rational curve of degree Order - 1 through the construct's points and
        /// samples it into a curve.
        /// </summary>
        public static Curve CreateCurve(NurbConstruct nc)
        {
            var pts = nc.Points.Select(p => new Vector3d(p.x / p.w, p.y / p.w, p.z / p.w)).ToArray();
            int degree = System.Math.Min(nc.Order - 1, pts.Length - 1);
            if (degree < 1)
            {
                return new Curve(pts);
            }
            var nurbs = NurbsLibrary.NurbsCurveCreator.rationalInterpCurve(pts, degree);
            int count = System.Math.Max(pts.Length * 4, 2);
            var samples = new Vector3d[count + 1];
            for (int i = 0; i <= count; i++)
            {
                samples[i] = nurbs.point((double)i / count);
            }
            return new Curve(samples);
        }
    }
}
