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
}
