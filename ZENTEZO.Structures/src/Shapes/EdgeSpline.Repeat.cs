/*
 * Spline edge made from an ordered list of distinct points; the first and last points are its
 * start and end. IsSamePosition matches another spline whose end positions are equal in either
 * orientation. calculateaxis builds a FrameAxis from the two end positions on its first call and
 * stores it in a static dictionary keyed by the edge instance. Later calls return the stored axis.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.FiniteElements;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Saving;

namespace ZENTEZO.Structures.Shapes
{
    public class EdgeSpline : EdgeBase
    {
        /// <summary>
        /// The axes worked out for the spline edges, kept until an edge's points change.
        /// </summary>
        static class EdgeFrameSaver
        {
            /// <summary>
            /// Static, so entries are shared across every EdgeSpline and outlive any single call.
            /// </summary>
            internal static readonly Dictionary<EdgeBase, FrameAxis> EdgeAxisCash = new Dictionary<EdgeBase, FrameAxis>();
        }

        internal List<ShapePoint> splinepoints;

        public EdgeSpline()
        {
            splinepoints = [];
        }

        public override ShapePoint[] GetEdgePoints()
        {
            // Returns a new array, so callers cannot change splinepoints through it.
            return [.. splinepoints];
        }

        public override ShapePoint GetStartPoint()
        {
            return P1;
        }

        public override ShapePoint GetEndPoint()
        {
            return P2;
        }

        public void AddPoint(params ShapePoint[] points)
        {
            if (points == null)
            {
                return;
            }
            foreach (var point in points)
            {
                // Points already in the list, including repeats within the same call, are skipped,
                // and the insertion order is kept.
                if (!splinepoints.Contains(point))
                {
                    splinepoints.Add(point);
                }
            }
        }

        public void RemovePoint(params ShapePoint[] points)
        {
            if (points == null)
            {
                return;
            }
            foreach (var point in points)
            {
                // Only the first occurrence is removed; points not in the list are ignored.
                splinepoints.Remove(point);
            }
        }

        public override EdgeBase CreateCopy()
        {
            return null!;
        }

        public Vector3d GetDir()
        {
            var dir = P2.pos - P1.pos;
            // Unit vector from start to end; for example, P1 (0,0,0) and P2 (3,4,0) give
            // (0.6,0.8,0). Coincident end points throw.
            return dir.Length > 0 ? dir.Normalize() : throw new Exception("Cant calculate line dir");
        }

        /// <summary>
        /// An empty list throws here; with one point, P1 and P2 are the same point.
        /// </summary>
        public ShapePoint P1 => splinepoints[0];

        public ShapePoint P2 => splinepoints[^1];

        public override void CreateCurve(SurfaceBase region)
        {
          
        }

        public override bool IsSamePosition(EdgeBase other)
        {
            if (!(other is EdgeSpline edgeLine))
            {
                return false;
            }
            if ((P1.pos == edgeLine.P1.pos && P2.pos == edgeLine.P2.pos) || (P1.pos == edgeLine.P2.pos && P2.pos == edgeLine.P1.pos))
            {
                return true;
            }
            return false;
        }

       

        public override void CreateEntity()
        {
            
        }

        public FrameAxis calculateaxis()
        {
            FrameAxis axis2 = null!;
            if (EdgeFrameSaver.EdgeAxisCash.ContainsKey(this))
            {
                // A stored axis is returned as it is, even if P1 or P2 have moved since it was
                // created.
                return EdgeFrameSaver.EdgeAxisCash[this];
            }

            // The axis runs from the first spline point to the last.
            axis2 = new FrameAxis(P1.pos, P2.pos);
            EdgeFrameSaver.EdgeAxisCash.Add(this, axis2);


            return axis2;
        }

        public override void UpdateIfRequired()
        {
        }

        protected override void TransformPoints(MatrixDG matrix)
        {
        }
    }

}
