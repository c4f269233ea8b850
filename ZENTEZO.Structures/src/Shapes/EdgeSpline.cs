/*
 * A curved edge whose control net is P1, then the interior points in temppoints, then P2.
 * CreateCurve turns that net into a NURBS EdgeCurve, and AddPoint and RemovePoint edit the
 * interior points and then call RefreshPosition. TransformPoints applies one matrix to the end
 * points, the interior points and the already evaluated curve points together, so the curve
 * follows without being rebuilt. calculateaxis derives local frames along the curve and writes
 * them into sections.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.CopyOperations;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Shapes
{
    public partial class EdgeSpline : EdgeBase
    {



        public EdgeSpline()
        {

        }


        /// <summary>
        /// Builds new ShapePoints from the positions in Curve.Points, so changing them leaves the
        /// curve as it is.
        /// </summary>
        public override ShapePoint[] GetEdgePoints()
        {
            List<ShapePoint> list = new List<ShapePoint>();
            foreach (var vector in Curve.Points)
            {
                ShapePoint p = new ShapePoint();
                p.Position = vector.Position;
                list.Add(p);
            }
            return list.ToArray();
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
        /// A point at the same position as the curve's first or last point is ignored, which keeps
        /// the end points out of temppoints. Other positions are appended even if they are already
        /// present. Curve.Points must not be empty, as First and Last throw otherwise.
        /// </summary>
        public void AddPoint(params ShapePoint[] points)
        {
            foreach (var p in points)
            {
                if (p.Position != Curve.Points.First().Position && p.Position != Curve.Points.Last().Position)
                {
                    temppoints.Add(p.Position);
                }
            }
            RefreshPosition();
        }


        /// <summary>
        /// For each given point, removes the first matching position from temppoints. Positions
        /// that are absent, or equal to an end point, change nothing.
        /// </summary>
        public void RemovePoint(params ShapePoint[] points)
        {
            foreach (var p in points)
            {
                if (p.Position != Curve.Points.First().Position && p.Position != Curve.Points.Last().Position)
                {
                    temppoints.Remove(p.Position);
                }
            }
            RefreshPosition();

        }
        #region damped



        /// <summary>
        /// The end points and interior positions go into new objects and a new list. Split,
        /// however, is the same object as this edge's, unlike copinner in EdgeBase, which clones
        /// it.
        /// </summary>
        public override EdgeBase CreateCopy()
        {


            ShapePoint nP1 = P1.CreateCopy();
            ShapePoint nP2 = P2.CreateCopy();
            var copiedtemppoints = new List<Vector3d>();
            foreach (var point in temppoints)
            {
                copiedtemppoints.Add(point);
            }
            EdgeSpline copyline = new EdgeSpline();
            copyline.p1 = nP1;
            copyline.p2 = nP2;
            copyline.temppoints = copiedtemppoints;
            copyline.Split = this.Split;
            copyline.copyparam(this);
            copyline.RefreshPosition();
            return copyline;
        }

        /// <summary>
        /// This is the normalised direction from P1 towards P2.
        /// </summary>
        public Vector3d GetDir()
        {
            Vector3d dir = default;
            dir = P2.Position - P1.Position;
            dir = dir.Normalize();
            return dir;
        }
        /// <summary>
        /// Backing fields for P1 and P2, which have no setters.
        /// </summary>
        ShapePoint p1;
        ShapePoint p2;
        public ShapePoint P1 => p1;
        public ShapePoint P2 => p2;
        #region common
        /// <summary>
        /// The control net has P1, then the temppoints, then P2, so there are temppoints.Count + 2
        /// points, all in the same (global) coordinates as the end points.
        /// </summary>
        public override void CreateCurve(SurfaceBase region)
        {

            // Every control point gets weight 1. Example: two temppoints t0 and t1 give the net
            // P1, t0, t1, P2 at indexes 0 to 3.
            Curve curve;
            NurbConstruct nc = new NurbConstruct();
            nc.Points = new Vector4d[temppoints.Count + 2];
            nc.Points[0] = new Vector4d(P1.Position, 1);
            nc.Points[nc.Points.Length - 1] = new Vector4d(P2.Position, 1);
            nc.Region = region;
            for (int i = 1; i <= temppoints.Count; i++)
            {
                nc.Points[i] = new Vector4d(temppoints[i - 1], 1);
            }
            curve = NurbCurveBuilder.CreateCurve(nc);

            EdgeCurve = curve;



        }
        #endregion

        /// <summary>
        /// Compares with the other edge's start and end positions in either order, whatever the
        /// other edge's type.
        /// </summary>
        public override bool IsSamePosition(EdgeBase other)
        {
            return (P1.Position == other.GetStartPoint().Position && P2.Position == other.GetEndPoint().Position)
              || (P1.Position == other.GetEndPoint().Position && P2.Position == other.GetStartPoint().Position);
        }

        public override void CreateEntity()
        {
            // Builds one polyline entity through the evaluated curve points. Every entity in the
            // group is then set to show on top.
            Entity[] ents = { new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntity(EdgeCurve.Points.ToArray()) };
            SetEntitity(ents);
            base.CreateEntity();
            foreach (var item in DrawingEntity.GetEntities())
            {
                item.IsShowTopEntity = true;
            }
        }
        #region desing calculations with temppoints

        /// <summary>
        /// Repeated curve points are dropped first. The x axis runs from the first point to the
        /// middle one (index Count / 2, so index 2 of 5) and is the same for every frame. At each
        /// interior point, z is the cross product of the incoming and outgoing segments and y is z
        /// × x. That frame goes into sections[i - 1], so sections needs one entry per segment.
        /// </summary>
        public FrameAxis calculateaxis()
        {
            List<Vector3d> localaxis = new List<Vector3d>();
            List<Vector3d> points = new List<Vector3d>();

            foreach (var point in EdgeCurve.Points)
            {
                if (!points.Contains(point))
                {
                    points.Add(point);
                }
            }
            Vector3d xaxis;
            Vector3d yaxis = default;
            Vector3d zaxis;
            xaxis = points[points.Count / 2] - points.First();
            xaxis = xaxis.Normalize();
            for (int i = 1; i < points.Count; i++)
            {
                var current = points[i];
                var prev = points[i - 1];
                if (points.Count > 1)
                {
                    if (i != points.Count - 1)
                    {
                        var dir = current - prev;
                        var dir2 = points[i + 1] - current;
                        zaxis = dir.Cross(dir2);
                        zaxis = zaxis.Normalize();
                        yaxis = zaxis.Cross(xaxis);
                        yaxis = yaxis.Normalize();
                        // Any exception here, including an out-of-range index into sections, is
                        // swallowed and the loop goes on.
                        try
                        {
                            sections[i - 1].localAxis = new FrameAxis(xaxis, yaxis, xaxis.Cross(yaxis));
                            localaxis.Add(Transform.ToEuler(Transform.FromAxes(sections[i - 1].localAxis).Inverted()));
                        }
                        catch (Exception)
                        {

                        }

                    }
                    else
                    {
                        // With three or more points, the last segment copies the frame of the
                        // segment before it. With exactly two points there is no bend, so z comes
                        // from the segment crossed with the world Y axis.
                        if (points.Count > 2)
                        {
                            sections[i - 1].localAxis = sections[i - 2].localAxis;

                        }
                        else
                        {
                            var dir = current - prev;
                            zaxis = dir.Cross(Vector3d.UnitY);
                            zaxis = zaxis.Normalize();
                            yaxis = zaxis.Cross(xaxis);
                            yaxis = yaxis.Normalize();
                            sections[i - 1].localAxis = new FrameAxis(xaxis, yaxis, xaxis.Cross(yaxis));
                            localaxis.Add(Transform.ToEuler(Transform.FromAxes(sections[i - 1].localAxis)));

                        }

                    }
                }

            }
            // The returned frame uses the last y axis computed. With a single point the loop does
            // not run and y keeps its default value.
            return new FrameAxis(xaxis, yaxis, xaxis.Cross(yaxis));
        }

        public override void UpdateIfRequired()
        {
        }


        protected override void TransformPoints(MatrixDG matrix)
        {
            P1.TransForm(matrix);
            P2.TransForm(matrix);
            for (int i = 0; i < temppoints.Count; i++)
            {
                Vector3d vec = temppoints[i];
                var vec3 = vec.Transform(matrix);
                temppoints[i] = vec3;
            }
            for (int i = 0; i < EdgeCurve.Points.Count; i++)
            {
                var vec3 = EdgeCurve.Points[i];
                EdgeCurve.Points[i] = vec3.Transform(matrix);
            }


        }
        #endregion
        #endregion
    }
}
