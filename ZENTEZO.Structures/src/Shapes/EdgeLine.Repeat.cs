/*
 * A straight edge between two shape points, P1 and P2, which serve as both its edge points and its
 * start and end. Its curve is built from them relative to the first subdivision of a surface, and
 * moving the edge moves the points themselves.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    public partial class EdgeLine : EdgeBase
    {







        internal EdgeLine()
        {

        }



        public EdgeLine(ShapePoint p1, ShapePoint p2)
        {
            P1 = p1;
            P2 = p2;
        }


        public override ShapePoint[] GetEdgePoints()
        {
            return new ShapePoint[] { P1, P2 };
        }

        public override ShapePoint GetStartPoint()
        {
            return P1;
        }

        public override ShapePoint GetEndPoint()
        {
            return P2;
        }

        #region damped



        /// <summary>
        /// The copy gets its own copies of both points, so moving either edge leaves the other
        /// unchanged; parameters and Split are then taken from this edge.
        /// </summary>
        public override EdgeBase CreateCopy()
        {


            ShapePoint nP1 = P1.CreateCopy();
            ShapePoint nP2 = P2.CreateCopy();

            EdgeLine copyline = new EdgeLine(nP1, nP2);

            copyline.copyparam(this);

            copyline.Split = this.Split;
            return copyline;
        }

        /// <summary>
        /// This is the normalised direction of the segment, from P1 towards P2.
        /// </summary>
        public Vector3d GetDir()
        {

            Vector3d dir = default;
            dir = P2.Position - P1.Position;





            dir = dir.Normalize();



            return dir;
        }
        #region common


        public override void CreateCurve(SurfaceBase region)
        {


            // Both ends are made relative to the origin of the region's first subdivision, so the
            // region needs at least one subdivision.
            LineSegment line = new LineSegment(P1.Position - region.SubDivisions[0].Origin, P2.Position - region.SubDivisions[0].Origin);
            var crv = GeomBuilders.LineBuilder.CreateCurve(line);
            EdgeCurve = crv;
            EdgeCurve.IsParameterEval = true;




        }


        /// <summary>
        /// Matching ends in either order count, so a reversed line has the same position; both
        /// curves must already be built.
        /// </summary>
        public override bool IsSamePosition(EdgeBase other)
        {

            return (EdgeCurve.Points.First() == other.EdgeCurve.Points.First() && EdgeCurve.Points.Last() == other.EdgeCurve.Points.Last()) || (EdgeCurve.Points.First() == other.EdgeCurve.Points.Last() && EdgeCurve.Points.Last() == other.EdgeCurve.Points.First());


        }
        #endregion

        public override void UpdateIfRequired()
        {
        }



        /// <summary>
        /// Only the points move; the curve is rebuilt separately, as RefreshPosition does.
        /// </summary>
        protected override void TransformPoints(MatrixDG matrix)
        {
            P1.TransForm(matrix);
            P2.TransForm(matrix);




        }
        #endregion
    }
}
