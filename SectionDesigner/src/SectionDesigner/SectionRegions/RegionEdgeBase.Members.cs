using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace SectionDesigner.SectionRegions
{
    // The part of RegionEdgeBase that the edge types (line, arc, circle) and RegionData use: the
    // defining points, the model line thickness, the edge flags, the sampled path points and the
    // per-type operations each edge type overrides.
    public abstract partial class RegionEdgeBase
    {
        /// <summary>
        /// Defining points of the edge: a line's two ends, an arc's start, end and middle point, a
        /// circle's centre.
        /// </summary>
        public Vector2d[] Points;

        public float modelineThiskness;

        /// <summary>
        /// Which side of the edge the material is on; RegionData.InvertRegionData toggles it.
        /// </summary>
        public bool ControlNomel;

        public RegionEdgeType EdgeType;

        /// <summary>
        /// The start point of the edge.
        /// </summary>
        public Vector2d p3_Start => Points[0];

        public abstract Vector2d[] GetPoints();

        public abstract Vector2d[] GetPoints(double meshlength, int minsplit = 1);

        public abstract void Scale(Vector2d scale);

        public abstract void Translate(Vector2d ofset);

        public abstract RegionEdgeBase InterpoleEdgeOther(RegionEdgeBase other, SectionBound bound, SectionBound boundother, double scale);

        /// <summary>
        /// Points along the edge no further apart than mindis, from its start up to (not including)
        /// its end, where the next edge of the outline starts. A line 25 long with mindis 10 gives
        /// its start and the points at 25/3 and 50/3.
        /// </summary>
        public Vector2d[] GetPathedPoints(double mindis)
        {
            var pts = GetPoints(mindis);
            var list = new List<Vector2d>();
            for (int i = 0; i < pts.Length - 1; i++)
            {
                var a = pts[i];
                var b = pts[i + 1];
                int n = Math.Max(1, (int)Math.Ceiling(a.Distance(b) / mindis));
                for (int k = 0; k < n; k++)
                    list.Add(Vector2d.Interpolate(a, b, (double)k / n));
            }
            if (pts.Length == 1)
                list.Add(pts[0]);
            return list.ToArray();
        }

        /// <summary>
        /// Interpolates two edge lists edge by edge; the lists must be of the same length and edge
        /// types (see InterpoleEdgeOther).
        /// </summary>
        public static RegionEdgeBase[] InterpoleEdges(RegionEdgeBase[] edges1, RegionEdgeBase[] edges2, double scale)
        {
            return edges1.Select((edge, i) => edge.InterpoleEdgeOther(edges2[i], default, default, scale)).ToArray();
        }
    }

    [Flags]
    public enum RegionEdgeType
    {
        Normal = 0,
        Rounded = 1,
    }
}
