/*
 * Turns a polyline, or an optional curve, into a distance-to-point mapping. It places frames or
 * caller-built elements along an IFrameSpline at even steps of FrameLenght.magnitude. LinearGraph
 * computes cumulative distances once in its constructor, and GetPoint then finds points from the
 * curve's point cloud when Arc is set, or by linear interpolation otherwise. FrameArrayHelper asks
 * the spline for the points at i·L and (i+1)·L and builds one frame per segment between them.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.FrameSections;
using System;
using ZENTEZO.Structures.Materials;

using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.FrameArray
{


    public partial class LinearGraph
    {
        bool curveislinear;

        /// <summary>
        /// CreateGraph reads Points, so Points must be assigned before the call.
        /// </summary>
        public LinearGraph(Vector3d start, Vector3d end, Vector3d[] points, ZENTEZO.Graphics.Curves.Curve arc, bool projectcurvelinear)
        {
            curveislinear = projectcurvelinear;
            this.Arc = arc;
            this.start = start;
            this.end = end;
            this.Points = points;

            CreateGraph();
        }

        Graphics.Curves.Curve arc;

        public bool ProjectCurveLinear
        {
            get { return curveislinear; }
            set { curveislinear = value; }
        }


        public Graphics.Curves.Curve Arc
        {
            get { return arc; }
            set { arc = value; }
        }

        public double Length;
        private double[] pointdistances;

        /// <summary>
        /// Builds points1 as [P0, P0, P1, …, Pn-1], repeating the first point, and stores running
        /// distances. Example: A(0,0,0), B(3,0,0), C(3,4,0) gives distances [0,0,3,7] and Length 7.
        /// The repeated P0 makes entry 1 zero, so interpolation always has i ≥ 2 and Points[i-2] is
        /// valid.
        /// </summary>
        private void CreateGraph()
        {

            // With no points, pointdistances stays null and Length stays 0.
            if (Points.Count() == 0)
            {
                return;
            }

            Vector3d[] points1 = new Vector3d[Points.Length + 1];
            points1[0] = Points.First().Clone();
            pointdistances = new double[points1.Length];
            for (int i = 1; i < points1.Length - 1; i++)
            {
                points1[i] = Points[i - 1].Clone();
                pointdistances[i] = pointdistances[i - 1] + points1[i - 1].Distance(points1[i]);
            }

            points1[points1.Length - 1] = Points.Last().Clone();
            pointdistances[points1.Length - 1] = pointdistances[points1.Length - 2] + points1[points1.Length - 2].Distance(points1[points1.Length - 1]);
            Length = pointdistances.Last();
        }
        public bool IsAllowNegativeOfset;
        /// <summary>
        /// Uses the curve whenever Arc is set; otherwise it interpolates along the polyline.
        /// </summary>
        public Vector3d GetPoint(double distance)
        {
            if (arc != null)
            {
                return GetPointcurve(distance);
            }
            else
            {
                return GetPointlinear(distance);
            }
        }


        /// <summary>
        /// A negative distance throws unless IsAllowNegativeOfset is set, in which case Start is
        /// shifted along X. Otherwise the method finds the first running distance greater than the
        /// input and blends the two bracketing points. With distances [0,0,3,7], distance 5 gives
        /// i=3, weights 0.5/0.5 between B and C, so (3,2,0). Exactly 7 returns C, and 9 returns
        /// Start shifted by 9 along X. Each interpolated point is also sent to the Drawer.
        /// </summary>
        private Vector3d GetPointlinear(double distance)
        {

            if (distance < 0)
            {
                if (IsAllowNegativeOfset == false)
                {
                    throw new ArgumentOutOfRangeException("Cant of set under zero in linear graph");
                }
                return this.start.Clone(new Vector3d((float)Start.X + (float)distance, (float)Start.Y, (float)Start.Z));
            }

            for (int i = 1; i < pointdistances.Length; i++)
            {
                if (pointdistances[i] > distance)
                {

                    double d2 = pointdistances[i];
                    double d1 = pointdistances[i - 1];


                    double v2 = (d2 - distance) / (d2 - d1);
                    double v1 = (distance - d1) / (d2 - d1);
                    var p1 = Points[i - 2];
                    var p2 = Points[i - 1];

                    var p3 = v1 * p2 + v2 * p1;

                    Drawer.Default.AddDrawingElement(new List<Vector3d> { p3 }, 10);
                    return v1 * p2 + v2 * p1;
                }
                if (i == pointdistances.Length - 1)
                {
                    if (distance == pointdistances[i])
                    {
                        return Points.Last().Clone();
                    }
                    return this.start.Clone(new Vector3d((float)Start.X + (float)distance, (float)Start.Y, (float)Start.Z));
                }
            }


            return default;
        }

        /// <summary>
        /// The distance is turned into an index into the curve's PointCloud through
        /// GetPointAtLenght, and the point at that index is converted to a Vector3d.
        /// </summary>
        private Vector3d GetPointcurve(double distance)
        {
            if (curveislinear)
            {
                return arc.PointCloud[arc.GetPointAtLenght(distance)].ToVector3d();
            }
            return arc.PointCloud[arc.GetPointAtLenght(distance)].ToVector3d();

        }


    }

    public partial class FrameArrayHelper
    {


        /// <summary>
        /// Produces FrameCount frames, segment i running from GetPoint(i·L) to GetPoint((i+1)·L).
        /// For example, FrameCount 3 and L 2 give 0–2, 2–4 and 4–6. When HasLocationB is set, a
        /// frame from StartLocation to EndLocation is added first, for FrameCount + 1 frames in
        /// all.
        /// </summary>
        public static Frame[] CreateFrames(IFrameSpline arrayframe, SectionSelector sec, FrameMaterial material)
        {
            List<Frame> residu = new List<Frame>();

            for (int i = 0; i < arrayframe.FrameCount; i++)
            {
                if (i == 0 && arrayframe.HasLocationB)
                {
                    residu.Add(
                        createframe(arrayframe.StartLocation, arrayframe.EndLocation, sec, material)
                    );
                }
                residu.Add(createframe(
                    arrayframe.GetPoint(i * arrayframe.FrameLenght.magnitude),
                    arrayframe.GetPoint((i + 1) * arrayframe.FrameLenght.magnitude),
                    sec, material
                    ));
            }

            return residu.ToArray();


        }
        /// <summary>
        /// Computes segment index's endpoints the same way as CreateFrames, then returns whatever
        /// the supplied function builds from them together with the index, total and two
        /// directions.
        /// </summary>
        public static StructureElement[] CreateElements(IFrameSpline arrayframe, int index, int totalindex, Vector3d dir1, Vector3d dir2, Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> function)
        {
            return function(arrayframe.GetPoint(index * arrayframe.FrameLenght.magnitude), arrayframe.GetPoint((index + 1) * arrayframe.FrameLenght.magnitude), index, totalindex, dir1, dir2);

        }

        /// <summary>
        /// Builds a frame between two free end nodes. The frame is attached to a new Structure in
        /// inactive create mode, and undo recording is off on the frame and both nodes while the
        /// section, material and points are set. The flags are then restored so that later edits
        /// are recorded. The returned frame keeps that new Structure as its parent.
        /// </summary>
        private static Frame createframe(Vector3d p1, Vector3d p2, SectionSelector sec, FrameMaterial material)
        {


            FlyingElement p1c = new FlyingElement() { Location = p1 };
            FlyingElement p2c = new FlyingElement() { Location = p2 };

            Frame frame = new Frame();
            frame.StructureParent = new Structure() { IsInactiveCreateMod = true };
            frame.StructureParent.IsInactiveCreateMod = true;
            frame.DisableCreateUndoRedo = true;
            p1c.DisableCreateUndoRedo = true;
            p2c.DisableCreateUndoRedo = true;
            frame.SetSection(sec);
            frame.mMaterialSelector = new MaterialSelector(material);
            frame.ElementShape.SetPoints(p1c, p2c);
            frame.StructureParent.IsInactiveCreateMod = true;
            frame.StructureParent.IsInactiveCreateMod = false;
            frame.DisableCreateUndoRedo = false;
            p1c.DisableCreateUndoRedo = false;
            p2c.DisableCreateUndoRedo = false;

            return frame;
        }
    }
}
