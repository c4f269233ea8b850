using System;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    internal static class RingMesh
    {
        /// <summary>
        /// The points of a ring (torus) about the origin in the xy plane: a tube of radius innerr
        /// round a circle of radius r, count segments along the circle and as many round the tube
        /// as keep the segments as long (at least 3); and its triangles, two a segment.
        /// </summary>
        internal static Vector3f[] CreateRing(out int[] index, int count, float r, float innerr)
        {
            int tube = Math.Max(3, (int)Math.Round(count * innerr / r));
            var points = new Vector3f[count * tube];
            for (int i = 0; i < count; i++)
                for (int k = 0; k < tube; k++)
                {
                    double phi = 2 * Math.PI * i / count, psi = 2 * Math.PI * k / tube;
                    var d = r + innerr * Math.Cos(psi);
                    points[i * tube + k] = new Vector3f((float)(d * Math.Cos(phi)), (float)(d * Math.Sin(phi)), (float)(innerr * Math.Sin(psi)));
                }
            index = new int[count * tube * 6];
            int n = 0;
            for (int i = 0; i < count; i++)
                for (int k = 0; k < tube; k++)
                {
                    int a = i * tube + k, b = (i + 1) % count * tube + k, c = i * tube + (k + 1) % tube, d = (i + 1) % count * tube + (k + 1) % tube;
                    foreach (var v in new[] { a, b, d, a, d, c })
                        index[n++] = v;
                }
            return points;
        }
    }
}
