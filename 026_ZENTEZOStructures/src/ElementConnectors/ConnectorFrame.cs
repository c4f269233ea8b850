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
        }

        public Frame ControlFrame { get; set; }
        public Frame[] OtherFrames { get; set; }
        public SurfaceElement[] Shapes { get; set; }

        /// <summary>
        /// Returns the links found for ControlFrame; the body shown always returns null.
        /// </summary>
        public NodeLinker[] Connect()
        {
            return null;
        }



        #region Frame<->Frame

        private NodeLinker[] ConnectFrameFrame()
        {
            return null;
        }


        private void ConnectFrameKaplama()
        {
        }

        private NodeLinker[] ConnectMidMidLink()
        {
            return null;
        }





        /// <summary>
        /// Links one main frame to several others in a single NodeLinker, unlike ConnectTwoFrame,
        /// which returns an array.
        /// </summary>
        public static NodeLinker ForceConnectTwoFrame(Frame mainframe, Frame[] frame2, double ToleranceSameNode)
        {
            return null;
        }


        static Vector3d[] GetShapePoints(Frame frame, int meshcount)
        {
            return null;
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
            Vector3d axis = mainframe.End - mainframe.Start;
            double reach = Math.Max(mainframe.Height, mainframe.Width) / 2 + ElementConnectorManager.ClashCheckTolerance;
            foreach (var end in new[] { frame2.Start, frame2.End })
            {
                if (mainframe.Joints.Any(n => n != null && n.NodeLocation.DistanceTo(end) <= Structure.NodeTolerance))
                    continue;
                double t = Math.Max(0, Math.Min(1, (end - mainframe.Start).Dot(axis) / axis.Dot(axis)));
                Vector3d point = mainframe.Start + axis * t;
                double distance = point.DistanceTo(end);
                if (distance > Structure.NodeTolerance && distance <= reach)
                    linkers.Add(new NodeLinker(mainframe, frame2, point, end, ToleranceSameNode));
            }
            return linkers.ToArray();
        }

        internal static NodeLinker ConnectTwoFrameinnerparametric(Frame mainframe, Frame frame2, Vector3d pos, double ToleranceSameNode)
        {
            return null;
        }

        /// <summary>
        /// The israytest flag picks a ray test over the given point sets; addedpoints holds extra
        /// candidate points.
        /// </summary>
        internal static NodeLinker ConnectTwoFrameinner(Frame mainframe, Frame frame2, double ToleranceSameNode, Vector3d[] pointsmain, Vector3d[] pointsframe2, Vector3d[] addedpoints, bool israytest)
        {
            return null;
        }




        private static NodeLinker[] ConnectTwoFrame_Parellel(Frame frame1, Frame frame2, double ToleranceSameNode)
        {
            return null;
        }




        #region Helpers



        /// <summary>
        /// The body shown always returns true, so every frame pair counts as parallel.
        /// </summary>
        private static bool ControlParallel(Frame fr1, Frame fr2)
        {
            return true;
        }

        private Vector3d GetEndConnectionPoint(Frame fr, bool start)
        {
            return default(Vector3d);
        }
        #endregion
        #endregion
    }
}
