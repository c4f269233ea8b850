using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    // EdgeArc.Repeat.cs's member that EdgeArc.cs (the fuller copy, built) lacks.
    public partial class EdgeArc
    {
        internal override Edge CreateCopy()
        {
            return new EdgeArc(StartLocation, EndLocation, Pmid);
        }

        /// <summary>
        /// The surface the arc lies on.
        /// </summary>
        public ZENTEZO.SolidL.Surfaces.SurfaceBase Surface;
    }

    /// <summary>
    /// The circular arc through a start, a middle and an end point, as points about a step apart
    /// along it (a straight line where the three points are in line).
    /// </summary>
    public class Arc
    {
        public Arc(Vector3d start, Vector3d mid, Vector3d end, double steplength, Vector3d center)
        {
            var ab = mid - start;
            var ac = end - start;
            var n = ab.Cross(ac);
            double nn = n * n;
            if (nn < 1e-18)
            {
                Points3d = Ops.GetPoints(start, end, Math.Max(2, (int)Math.Ceiling(start.DistanceTo(end) / steplength) + 1)).ToList();
                return;
            }
            var c = start + ((n.Cross(ab)) * (ac * ac) + (ac.Cross(n)) * (ab * ab)) / (2 * nn);
            double r = (start - c).GetLength();
            var u = (start - c) / r;
            var w = n.Normalize().Cross(u);
            double angle(Vector3d p)
            {
                double t = Math.Atan2((p - c) * w, (p - c) * u);
                return t < 0 ? t + 2 * Math.PI : t;
            }
            double sweep = angle(end);
            if (sweep == 0) sweep = 2 * Math.PI;
            int count = Math.Max(2, (int)Math.Ceiling(r * sweep / steplength) + 1);
            Points3d = Enumerable.Range(0, count).Select(i => c + u * (r * Math.Cos(sweep * i / (count - 1))) + w * (r * Math.Sin(sweep * i / (count - 1)))).ToList();
        }

        public List<Vector3d> Points3d { get; }
    }

    static class ArcExtensions
    {
        public static Vector3d MiddleVector(this Vector3d a, Vector3d b) => (a + b) / 2;

        /// <summary>
        /// The step along a curve's mesh: the mesh's radial length.
        /// </summary>
        extension(FeMesher.MeshCreateInfo info)
        {
            public double StepLenght => info.RadLength;
        }
    }
}
