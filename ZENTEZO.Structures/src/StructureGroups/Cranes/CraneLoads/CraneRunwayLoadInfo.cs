using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using static System.Math;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads
{
    internal class CraneRunwayLoadInfo
    {

        #region Fields

        FrameInfo[] infos1;
        FrameInfo[] infos2;

        Frame[] Frames1;

        Frame[] Frames2;

        #endregion

        #region Constructors
        public CraneRunwayLoadInfo(Frame[] firstSideFrames, Frame[] secondSideFrames)
        {
            Frames1 = firstSideFrames;
            Frames2 = secondSideFrames;
            Initialize();
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            var edges = GetEdgeLocations();
            infos1 = OrderFrames(Frames1, edges[0]);
            infos2 = OrderFrames(Frames2, edges[1]);
        }

        /// <summary>
        /// Orders the frames based on their location
        /// </summary>
        /// <param name="frames"></param>
        /// <param name="location"></param>
        FrameInfo[] OrderFrames(Frame[] frames, Vector3d location)
        {
            // The crane runs from the location away along the first frame.
            var first = FindFirstFrame(frames, location);
            var direction = (first.StartPoint - location).Length > (first.EndPoint - location).Length ? first.StartPoint - location : first.EndPoint - location;
            return frames.OrderBy(f => Min((f.StartPoint - location).Length, (f.EndPoint - location).Length)).Select(f => new FrameInfo(f, direction)).ToArray();
        }

        /// <summary>
        /// Creates the crane load cases for the runway.
        /// </summary>
        /// <summary>
        /// One case for each place of the crane along the runway: its first wheel steps a quarter
        /// of the shortest frame at a time from the runway's start until its last wheel has left
        /// the end; cases with no wheel on either side are left out.
        /// </summary>
        public LoadCaseStatic[] CreateLoadCases(WheelLoadInfo firstWheelLoads, WheelLoadInfo secondWheelLoads, bool useMaximum)
        {
            double length = infos1.Sum(i => i.Length);
            double wheelbase = Max(firstWheelLoads.Distances.Max(), secondWheelLoads.Distances.Max());
            double step = infos1.Min(i => i.Length) / 4;
            var cases = new List<LoadCaseStatic>();
            for (int k = 0; k <= (int)Round((length + wheelbase) / step); k++)
            {
                var loadCase = new LoadCaseStatic("CRANE" + (cases.Count + 1)) { CaseType = LoadCaseType.Crane, ExternalCase = false };
                bool first = ApplyWheelLoads(loadCase, infos1, k * step, firstWheelLoads, useMaximum);
                if (ApplyWheelLoads(loadCase, infos2, k * step, secondWheelLoads, useMaximum) | first)
                    cases.Add(loadCase);
            }
            return cases.ToArray();
        }

        /// <summary>
        /// One case for each bracket under the runway (the first side's frames' ends, the runway's
        /// two ends among them): the crane centred over it, its wheels within reach of it laid on
        /// the frames about it (those off the runway left out).
        /// </summary>
        public LoadCaseStatic[] CreateBracketLoadCases(WheelLoadInfo firstWheelLoads, WheelLoadInfo secondWheelLoads, double reach)
        {
            double at = 0;
            var brackets = new[] { 0.0 }.Concat(infos1.Select(i => at += i.Length)).ToArray();
            var cases = new List<LoadCaseStatic>();
            foreach (var bracket in brackets)
            {
                var loadCase = new LoadCaseStatic("CRANE" + (cases.Count + 1)) { CaseType = LoadCaseType.Crane, ExternalCase = false };
                bool first = ApplyWheelLoads(loadCase, infos1, bracket + firstWheelLoads.Distances.Max() / 2, Near(firstWheelLoads, reach), false);
                if (ApplyWheelLoads(loadCase, infos2, bracket + secondWheelLoads.Distances.Max() / 2, Near(secondWheelLoads, reach), false) | first)
                    cases.Add(loadCase);
            }
            return cases.ToArray();
        }

        /// <summary>
        /// The wheels within reach of the middle of the wheel set.
        /// </summary>
        static WheelLoadInfo Near(WheelLoadInfo wheels, double reach)
        {
            var keep = Enumerable.Range(0, wheels.Distances.Length).Where(i => Abs(wheels.Distances[i] - wheels.Distances.Max() / 2) <= reach).ToArray();
            return new WheelLoadInfo(keep.Select(i => wheels.Distances[i]).ToArray(), keep.Select(i => wheels.VerticaLoads[i]).ToArray(), null, null);
        }

        /// <summary>
        /// The structure's length scale (its unit to m).
        /// </summary>
        public double LengthScale => Frames1[0].Structure.LengthScale;

        /// <summary>
        /// Lays each wheel that stands on the runway, its first wheel at position, on the frame
        /// under it: its vertical load down and, with useMaximum, its side load across the frame
        /// (local 2) and its axis load along the running direction (EN 1991-3 Table 2.2, group 1).
        /// True when a wheel stands on the runway.
        /// </summary>
        private bool ApplyWheelLoads(LoadCaseStatic loadCase, FrameInfo[] infos, double position, WheelLoadInfo wheelLoads, bool useMaximum)
        {
            bool applied = false;
            for (int i = 0; i < wheelLoads.Distances.Length; i++)
            {
                double x = position - wheelLoads.Distances[i];
                foreach (var info in infos)
                {
                    if (x >= 0 && x <= info.Length)
                    {
                        float at = (float)((info.IsTers ? info.Length - x : x) / info.Length);
                        info.Frame.AddLoad(new TekilLoadsFrame(loadCase, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.Automatic) { LoadValue = wheelLoads.VerticaLoads[i], LoadDistance = at });
                        if (useMaximum && wheelLoads.SideLoads != null)
                            info.Frame.AddLoad(new TekilLoadsFrame(loadCase, LoadType.Force, FramePointLoadDirection.Local2, LoadAddType.Automatic) { LoadValue = wheelLoads.SideLoads[i], LoadDistance = at });
                        if (useMaximum && wheelLoads.AxisLoads != null)
                            info.Frame.AddLoad(new TekilLoadsFrame(loadCase, LoadType.Force, FramePointLoadDirection.Local1, LoadAddType.Automatic) { LoadValue = info.IsTers ? -wheelLoads.AxisLoads[i] : wheelLoads.AxisLoads[i], LoadDistance = at });
                        applied = true;
                        break;
                    }
                    x -= info.Length;
                }
            }
            return applied;
        }

        /// <summary>
        /// Finds the location of the edges of the frames
        /// </summary>
        Vector3d[] GetEdgeLocations()
        {
            // The runway's start on each side: the frames' end that lies furthest back along the
            // first side's first frame, so both sides start at the same end.
            var direction = Frames1[0].EndPoint - Frames1[0].StartPoint;
            return new[] { Frames1, Frames2 }.Select(frames => frames.SelectMany(f => new[] { f.StartPoint, f.EndPoint }).OrderBy(p => p.Dot(direction)).First()).ToArray();
        }

        /// <summary>
        /// Finds the first frame in structure group
        /// </summary>
        /// <param name="frames">An array of Frames representing the frames</param>
        /// <returns>A frame that has the right attributes</returns>
        Frame FindFirstFrame(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames, Vector3d location)
        {
            return frames.OrderBy(f => Min((f.StartPoint - location).Length, (f.EndPoint - location).Length)).First();
        }
        #endregion

    }
}
