using FeMesher;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;


namespace ZENTEZO.Structures.ElementConnectors
{
    internal class ConnectorFrame
    {
        ElementGroups Groups;
        /// <summary>
        /// Tolerance used when testing frames against other elements for clashes.
        /// </summary>
        public double ClashCheckTolerance;
        private double ToleranceSameNode;

        /// <summary>
        /// The given solid test tolerance is a float, while the same-node tolerance is a double.
        /// </summary>
        public ConnectorFrame(Frame controlframe, Frame[] otherframes, SurfaceElement[] Shapes, ElementGroups groups, float solidtesttolerance, double ToleranceSameNode)
        {
            ControlFrame = controlframe;
            OtherFrames = otherframes;
            this.Shapes = Shapes;
            Groups = groups;
            ClashCheckTolerance = solidtesttolerance;
            this.ToleranceSameNode = ToleranceSameNode;
        }

        public Frame ControlFrame { get; set; }
        public Frame[] OtherFrames { get; set; }
        public SurfaceElement[] Shapes { get; set; }

        /// <summary>
        /// Returns the links found for ControlFrame with the other frames.
        /// </summary>
        public NodeLinker[] Connect()
        {
            return ConnectFrameFrame();
        }



        #region Frame<->Frame

        private NodeLinker[] ConnectFrameFrame()
        {
            return OtherFrames.SelectMany(f => ControlParallel(ControlFrame, f) ? ConnectTwoFrame_Parellel(ControlFrame, f, ToleranceSameNode) : ConnectTwoFrame(ControlFrame, f, ToleranceSameNode)).Concat(ConnectMidMidLink()).ToArray();
        }


        private void ConnectFrameKaplama()
        {
        }

        /// <summary>
        /// The other frames crossing ControlFrame's span away from both frames' ends (the nearest
        /// points of the two axes inside both, no farther apart than the halves of their sections
        /// reach): a link from ControlFrame's axis to the other's there, or one shared node where
        /// the axes meet.
        /// </summary>
        private NodeLinker[] ConnectMidMidLink()
        {
            bool inside(double u, double length) => u * length > ToleranceSameNode && (1 - u) * length > ToleranceSameNode;
            var linkers = new List<NodeLinker>();
            foreach (var other in OtherFrames)
            {
                if (!Crossing(ControlFrame, other, out double s, out double t) || !inside(s, ControlFrame.Length) || !inside(t, other.Length))
                    continue;
                var linker = ConnectTwoFrameinnerparametric(ControlFrame, other, other.Start + (other.End - other.Start) * t, ToleranceSameNode);
                if (linker.GetDistance() <= Reach(ControlFrame) + Reach(other) + ClashCheckTolerance)
                    linkers.Add(linker);
            }
            return linkers.ToArray();
        }





        /// <summary>
        /// Links one main frame to several others in a single NodeLinker, unlike ConnectTwoFrame,
        /// which returns an array: the shortest link, however long, between mainframe and one of
        /// the others (their ends dropped onto each other's axes, or where their axes cross).
        /// </summary>
        public static NodeLinker ForceConnectTwoFrame(Frame mainframe, Frame[] frame2, double ToleranceSameNode)
        {
            return frame2.Where(f => f != null && f != mainframe && f.Length > 0)
                .Select(f => ConnectTwoFrameinner(mainframe, f, ToleranceSameNode, GetShapePoints(mainframe, 1), GetShapePoints(f, 1),
                    Crossing(mainframe, f, out _, out double t) ? new[] { f.Start + (f.End - f.Start) * Math.Max(0, Math.Min(1, t)) } : null, true))
                .Where(l => l != null).OrderBy(l => l.GetDistanceSquare()).FirstOrDefault();
        }

        /// <summary>
        /// The points dividing the frame's axis into meshcount equal pieces, ends included.
        /// </summary>
        static Vector3d[] GetShapePoints(Frame frame, int meshcount)
        {
            return Enumerable.Range(0, meshcount + 1).Select(i => frame.Start + (frame.End - frame.Start) * ((double)i / meshcount)).ToArray();
        }

        /// <summary>
        /// Both frames share one same-node tolerance; points closer than it count as one node.
        /// A link for each end of frame2 that lies inside mainframe (within half its section's
        /// larger side of its axis) off its axis and off its nodes: from the nearest point of
        /// mainframe's axis to the end.
        /// </summary>
        internal static NodeLinker[] ConnectTwoFrame(Frame mainframe, Frame frame2, double ToleranceSameNode)
        {
            var linkers = new List<NodeLinker>();
            foreach (var end in new[] { frame2.Start, frame2.End })
            {
                if (mainframe.Joints.Any(n => n != null && n.NodeLocation.DistanceTo(end) <= Structure.NodeTolerance))
                    continue;
                Vector3d point = Nearest(mainframe, end);
                if (point.DistanceTo(end) > Structure.NodeTolerance && Reaches(mainframe, end))
                    linkers.Add(new NodeLinker(mainframe, frame2, point, end, ToleranceSameNode));
            }
            return linkers.ToArray();
        }

        /// <summary>
        /// The point lies inside the frame: within half its section's larger side of its axis.
        /// </summary>
        internal static bool Reaches(Frame frame, Vector3d point)
        {
            return Nearest(frame, point).DistanceTo(point) <= Reach(frame) + ElementConnectorManager.ClashCheckTolerance;
        }

        /// <summary>
        /// The link from mainframe's axis, square to it, to pos on frame2.
        /// </summary>
        internal static NodeLinker ConnectTwoFrameinnerparametric(Frame mainframe, Frame frame2, Vector3d pos, double ToleranceSameNode)
        {
            return ConnectTwoFrameinner(mainframe, frame2, ToleranceSameNode, new Vector3d[0], new[] { pos }, null, true);
        }

        /// <summary>
        /// The israytest flag picks a ray test over the given point sets; addedpoints holds extra
        /// candidate points (on frame2). The shortest link between a point of mainframe and one of
        /// frame2: with the ray test each point is dropped onto the other frame's axis, otherwise
        /// the points of the two sets are paired. Null when no points are given.
        /// </summary>
        internal static NodeLinker ConnectTwoFrameinner(Frame mainframe, Frame frame2, double ToleranceSameNode, Vector3d[] pointsmain, Vector3d[] pointsframe2, Vector3d[] addedpoints, bool israytest)
        {
            var points2 = pointsframe2.Concat(addedpoints ?? new Vector3d[0]).ToArray();
            var pairs = israytest
                ? points2.Select(p => new[] { Nearest(mainframe, p), p }).Concat(pointsmain.Select(p => new[] { p, Nearest(frame2, p) }))
                : pointsmain.SelectMany(p => points2.Select(q => new[] { p, q }));
            var best = pairs.OrderBy(pq => pq[0].DistanceTo(pq[1])).FirstOrDefault();
            return best == null ? null : new NodeLinker(mainframe, frame2, best[0], best[1], ToleranceSameNode);
        }




        /// <summary>
        /// Two parallel frames lying along each other (a beam on a beam, members overlapping in
        /// line): a link square to the axes from each end of either frame lying over the other's
        /// span, off its nodes, no farther from its axis than the halves of the two sections
        /// reach, to that axis; in line, the two share a node there.
        /// </summary>
        private static NodeLinker[] ConnectTwoFrame_Parellel(Frame frame1, Frame frame2, double ToleranceSameNode)
        {
            double reach = Reach(frame1) + Reach(frame2) + ElementConnectorManager.ClashCheckTolerance;
            bool over(Frame frame, Vector3d p)
            {
                Vector3d axis = frame.End - frame.Start;
                double u = (p - frame.Start).Dot(axis) / axis.Length;
                return u >= -ToleranceSameNode && u <= axis.Length + ToleranceSameNode && !frame.Joints.Any(n => n != null && n.NodeLocation.DistanceTo(p) <= Structure.NodeTolerance);
            }
            var pairs = new[] { frame2.Start, frame2.End }.Where(p => over(frame1, p)).Select(p => new[] { Nearest(frame1, p), p })
                .Concat(new[] { frame1.Start, frame1.End }.Where(p => over(frame2, p)).Select(p => new[] { p, Nearest(frame2, p) }));
            var linkers = new List<NodeLinker>();
            foreach (var pq in pairs.Where(pq => pq[0].DistanceTo(pq[1]) <= reach))
                if (!linkers.Any(l => l.Point1.DistanceTo(pq[0]) <= ToleranceSameNode && l.Point2.DistanceTo(pq[1]) <= ToleranceSameNode))
                    linkers.Add(new NodeLinker(frame1, frame2, pq[0], pq[1], ToleranceSameNode));
            return linkers.ToArray();
        }




        #region Helpers



        /// <summary>
        /// Whether the two frames' axes are parallel.
        /// </summary>
        internal static bool ControlParallel(Frame fr1, Frame fr2)
        {
            return fr1.DirectionX.Cross(fr2.DirectionX).Length < 1e-6;
        }

        /// <summary>
        /// The parameters (0 at the start, 1 at the end) of the nearest points of the two frames'
        /// axis lines; false for parallel frames.
        /// </summary>
        static bool Crossing(Frame fr1, Frame fr2, out double s, out double t)
        {
            s = t = 0;
            if (ControlParallel(fr1, fr2))
                return false;
            Vector3d d1 = fr1.End - fr1.Start, d2 = fr2.End - fr2.Start, r = fr1.Start - fr2.Start;
            double a = d1.Dot(d1), b = d1.Dot(d2), e = d2.Dot(d2), c = d1.Dot(r), f = d2.Dot(r), denominator = a * e - b * b;
            s = (b * f - c * e) / denominator;
            t = (a * f - b * c) / denominator;
            return true;
        }

        /// <summary>
        /// The point of the frame's axis nearest p.
        /// </summary>
        internal static Vector3d Nearest(Frame frame, Vector3d p)
        {
            Vector3d axis = frame.End - frame.Start;
            return frame.Start + axis * Math.Max(0, Math.Min(1, (p - frame.Start).Dot(axis) / axis.Dot(axis)));
        }

        /// <summary>
        /// How far from its axis the frame's section reaches: half its larger side.
        /// </summary>
        static double Reach(Frame frame)
        {
            return Math.Max(frame.Height, frame.Width) / 2;
        }

        private Vector3d GetEndConnectionPoint(Frame fr, bool start)
        {
            return default(Vector3d);
        }
        #endregion
        #endregion
    }
}
