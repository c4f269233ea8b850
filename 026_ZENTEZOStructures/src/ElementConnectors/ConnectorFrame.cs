using FeMesher;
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
        /// </summary>
        internal static NodeLinker[] ConnectTwoFrame(Frame mainframe, Frame frame2, double ToleranceSameNode)
        {
            return null;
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
