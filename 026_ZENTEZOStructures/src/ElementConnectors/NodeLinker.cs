using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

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

        public Frame MainFrame { get; private set; }
        public Frame OtherFrame { get; private set; }
        public double ToleranceSameNode { get; private set; }

        public int ConnectivityPriority { get; set; }

        public NodeLink Nodelink { get; private set; }




        /// <summary>
        /// Squared distance avoids a square root when only comparing lengths.
        /// </summary>
        public double GetDistanceSquare()
        {
            return 0;
        }

        public double GetDistance()
        {
            return 0;
        }

        public Vector3d GetDir()
        {
            return default(Vector3d);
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
        }

        /// <summary>
        /// Builds Nodelink, which has a private setter, so only this class replaces it.
        /// </summary>
        public void CreateLink()
        {
        }


        #region Helpers


        private bool IsFrameExistConnectionconstaint(Frame fr, NodeSt node)
        {
            return true;
        }

        internal void assingreleaseinfotolink()
        {
        }

        private bool assingreleaseinfotoframe(NodeSt linknode1, NodeSt linknode2)
        {
            return true;
        }
        #endregion
    }
}
