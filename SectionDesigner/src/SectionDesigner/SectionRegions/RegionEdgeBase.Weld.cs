using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;

namespace SectionDesigner.SectionRegions
{
    // The weldable stretches of an edge, read by GeometricSection's weld queries.
    public abstract partial class RegionEdgeBase
    {
        /// <summary>
        /// The edge's sampled points cut into straight-enough runs: a new run starts where the
        /// direction turns by more than maxangle degrees; runs shorter than minlength are dropped.
        /// </summary>
        private List<Vector2d[]> getweldruns(double maxangle, double minlength)
        {
            var points = GetPoints();
            var runs = new List<Vector2d[]>();
            if (points == null || points.Length < 2)
                return runs;
            var current = new List<Vector2d> { points[0], points[1] };
            for (int i = 2; i < points.Length; i++)
            {
                Vector2d d0 = points[i - 1] - points[i - 2], d1 = points[i] - points[i - 1];
                double turn = Math.Abs(Math.Atan2(d0.X * d1.Y - d0.Y * d1.X, d0.X * d1.X + d0.Y * d1.Y)) * 180 / Math.PI;
                if (turn > maxangle)
                {
                    runs.Add(current.ToArray());
                    current = new List<Vector2d> { points[i - 1] };
                }
                current.Add(points[i]);
            }
            runs.Add(current.ToArray());
            return runs.Where(run => Enumerable.Range(0, run.Length - 1).Sum(i => (run[i + 1] - run[i]).Length) >= minlength).ToList();
        }

        /// <summary>
        /// One weld section per weldable run of the edge: its segments, with the edge thickness.
        /// </summary>
        public SectionWeldSectionInfo[] GetSectionWeldInfo(double maxangle, double minlength)
        {
            return getweldruns(maxangle, minlength).Select(run => new SectionWeldSectionInfo
            {
                BoundPoints1 = Enumerable.Range(0, run.Length - 1).Select(i => new SectionWeldSectionInfoSegment(run[i], run[i + 1]) { Thickness = Thickness }).ToArray()
            }).ToArray();
        }

        /// <summary>
        /// One weld of this edge per weldable run, with the edge thickness.
        /// </summary>
        public SectionWeldInfo[] GetWeldInfo(double maxangle, double minlength)
        {
            return getweldruns(maxangle, minlength).Select(run => new SectionWeldInfo(this) { Thickness = Thickness }).ToArray();
        }
    }
}
