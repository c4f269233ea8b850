using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Geometry helpers used by the net section and block shear finders.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The line dir s + otherdir otherpos (dir a unit vector) from s = start: basres its point
        /// at start, sonres where it first crosses an edge of the outline (edges edgebaş[k] to
        /// edgeson[k]) beyond start, else its point at end; whether it ends on an edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool splitinner(Vector2d[] edgebaş, Vector2d[] edgeson, Vector2d dir, Vector2d otherdir, double start, double end, double otherpos, ref Vector2d basres, ref Vector2d sonres)
        {
            basres = dir * start + otherdir * otherpos;
            double best = end - start;
            bool edge = false;
            for (int k = 0; k < edgebaş.Length; k++)
            {
                var ab = edgeson[k] - edgebaş[k];
                double den = dir.X * ab.Y - dir.Y * ab.X;
                if (System.Math.Abs(den) < 1e-12) continue;
                var ap = edgebaş[k] - basres;
                double t = (ap.X * ab.Y - ap.Y * ab.X) / den, s = (ap.X * dir.Y - ap.Y * dir.X) / den;
                if (t > 0 && t <= best && s >= -1e-9 && s <= 1 + 1e-9)
                {
                    best = t;
                    edge = true;
                }
            }
            sonres = basres + dir * (edge ? best : end - start);
            return edge;
        }
    }
}
