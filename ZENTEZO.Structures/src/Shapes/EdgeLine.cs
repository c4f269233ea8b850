/*
 * A straight edge between two ShapePoints, P1 at the start and P2 at the end, whose curve is the
 * segment between their positions.
 */
using System;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Saving;

namespace ZENTEZO.Structures.Shapes
{
    public class EdgeLine : EdgeBase
    {
        public ShapePoint P1;

        public ShapePoint P2;

        internal EdgeLine()
        {
        }

        public EdgeLine(ShapePoint p1, ShapePoint p2)
        {
            P1 = p1;
            P2 = p2;
        }

        /// <summary>
        /// Returns the stored point objects themselves, not copies.
        /// </summary>
        public override ShapePoint[] GetEdgePoints()
        {
            return [P1, P2];
        }

        public override ShapePoint GetStartPoint()
        {
            return P1;
        }

        public override ShapePoint GetEndPoint()
        {
            return P2;
        }

        /// <summary>
        /// Only the two end points are copied; parameters, Split and the curve are not.
        /// nullentitycreated is cleared on this edge, not on the copy, so this edge's next
        /// SetEntitity builds a new EntityGroup.
        /// </summary>
        public override EdgeBase CreateCopy()
        {
            EdgeLine result = new EdgeLine(P1.CreateCopy(), P2.CreateCopy());
            nullentitycreated = false;
            return result;
        }

        public Vector3d GetDir()
        {
            // Two points at the same place give no direction, and that throws.

            return (P2.pos - P1.pos).GetLength() > 0 ? (P2.pos - P1.pos).Normalize() : throw new Exception("Cant calculate line dir");
        }

        public override void CreateCurve(SurfaceBase region)
        {
            EdgeCurve = new Graphics.Curves.Curve(P1.pos, P2.pos);

        }

        /// <summary>
        /// Matches only another EdgeLine whose end positions are equal in either order. Any other
        /// edge type gives false.
        /// </summary>
        public override bool IsSamePosition(EdgeBase other)
        {
            if (!(other is EdgeLine edgeLine))
            {
                return false;
            }
            if ((P1.pos == edgeLine.P1.pos && P2.pos == edgeLine.P2.pos) || (P1.pos == edgeLine.P2.pos && P2.pos == edgeLine.P1.pos))
            {
                return true;
            }
            return false;
        }

        public override void UpdateIfRequired()
        {
            
        }

        protected override void TransformPoints(MatrixDG matrix)
        {
           
        }
    }
}
