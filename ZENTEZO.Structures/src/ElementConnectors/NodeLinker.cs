using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.ElementConnectors
{
    public class NodeLinker
    {

        /// <summary>
        /// The same-node tolerance is stored in ToleranceSameNode for later merging of the two
        /// points.
        /// </summary>
        public NodeLinker(Frame mainframe,Frame otherframe,Vector3d point1,Vector3d point2,double samenotolerance)
        {
            MainFrame = mainframe;
            OtherFrame = otherframe;
            Point1 = point1;
            Point2 = point2;
            ToleranceSameNode = samenotolerance;
        }

        /// <summary>
        /// A linker with no frames or points given yet.
        /// </summary>
        public NodeLinker()
        {
        }


        /// <summary>
        /// Constraint, parallel-link and curve-link flags start true; the two public fields start
        /// false.
        /// </summary>
        public bool IsConstarint { get; set; } = true;
        public bool NotAssingElasticToFrame = false;
        public bool IsParellelTwoLink { get; set; } = true;
        public bool IsCurveLink { get; set; } = true;
        public bool IsNonrotatelink = false;



        public RelaseInfo[] RelaseInfos { get; set; }

        /// <summary>
        /// What the link frees at the other frame's end (a constraint's release); null keeps the
        /// link's own.
        /// </summary>
        public LinkRelease Release { get; set; }

        public Frame MainFrame { get; private set; }
        public Frame OtherFrame { get; private set; }
        public double ToleranceSameNode { get; private set; }

        public int ConnectivityPriority { get; set; }

        public NodeLink Nodelink { get; private set; }

        /// <summary>
        /// The linked points: Point1 on the main frame, Point2 on the other frame.
        /// </summary>
        public Vector3d Point1 { get; private set; }
        public Vector3d Point2 { get; private set; }




        /// <summary>
        /// Squared distance avoids a square root when only comparing lengths.
        /// </summary>
        public double GetDistanceSquare()
        {
            return (Point2 - Point1).Dot(Point2 - Point1);
        }

        public double GetDistance()
        {
            return (Point2 - Point1).Length;
        }

        public Vector3d GetDir()
        {
            return (Point2 - Point1).Normalize();
        }


        /// <summary>
        /// Run before CreateLink so a link is not made between two points that fall on one node.
        /// </summary>
        public void RemoveAndReasssingIfTwoNodeEquals()
        {
        }


        public void ConvertEndOfsetIfAvaible()
        {
        }


        void DeleteNodelink()
        {
            Nodelink?.Delete();
            Nodelink = null;
        }

        /// <summary>
        /// Builds Nodelink, which has a private setter, so only this class replaces it: a link
        /// from the main frame's node at Point1 (the node of a link already made from the other
        /// frame's node to that place, so that two linkers of one joint share a link, or else a
        /// new node when the frame has none there) to the other frame's node at Point2. Where the
        /// two points are one, the frames share one node there and no link is made. A new node
        /// on a frame's span is kept in its MidNodes.
        /// </summary>
        public void CreateLink()
        {
            DeleteNodelink();
            if (MainFrame == null || OtherFrame == null)
                return;
            bool same = GetDistance() <= ToleranceSameNode;
            var other = NodeAt(OtherFrame, Point2) ?? (same ? NodeAt(MainFrame, Point1) : null) ?? new NodeSt(Point2);
            var main = same ? other : NodeAt(MainFrame, Point1) ?? other.Links.SelectMany(l => l.Nodes).FirstOrDefault(n => n.NodeLocation.DistanceTo(Point1) <= ToleranceSameNode) ?? new NodeSt(Point1);
            AddMidNode(OtherFrame, other);
            AddMidNode(MainFrame, main);
            if (same)
                return;
            Nodelink = NodeLink.CreateNodelinkIfNot(main, other);
            Nodelink.isused = true;
            Nodelink.isconstraint = IsConstarint;
            assingreleaseinfotolink();
        }

        NodeSt NodeAt(Frame frame, Vector3d point)
        {
            return frame.Joints.Concat(frame.MidNodes).FirstOrDefault(n => n != null && n.NodeLocation.DistanceTo(point) <= ToleranceSameNode);
        }

        static void AddMidNode(Frame frame, NodeSt node)
        {
            if (!frame.Joints.Contains(node) && !frame.MidNodes.Contains(node))
                frame.MidNodes.Add(node);
        }


        #region Helpers


        private bool IsFrameExistConnectionconstaint(Frame fr, NodeSt node)
        {
            return true;
        }

        internal void assingreleaseinfotolink()
        {
            if (Release != null)
                Nodelink.Release = Release;
        }

        private bool assingreleaseinfotoframe(NodeSt linknode1, NodeSt linknode2)
        {
            return true;
        }
        #endregion
    }
}
