/*
 * Describes the cross-section a weld lies in through a drop direction, a section depth and the
 * weld's direction, all fixed when the object is built. GetAveraheDepth returns a new section with
 * the same two directions and the mean depth of the two sections. The constructor that takes two
 * edge bounds stores nothing, both Bound properties read null, and SectionPlane returns a default
 * plane. WeldSectionInfoEdge and EdgeSegment each carry a public thickness field t that their
 * constructors leave at its default.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public partial class WeldSectionInfo
    {
        WeldSectionInfoEdge[] bound1Edges;
        WeldSectionInfoEdge[] bound2Edges;
     
        /// <summary>
        /// Accepts the two bounds without keeping them, so bound1Edges and bound2Edges stay null
        /// and the three direction and depth properties keep their defaults.
        /// </summary>
        public WeldSectionInfo(WeldSectionInfoEdge[] bound1, WeldSectionInfoEdge[] bound2)
        {

        }
        /// <summary>
        /// The section a weld drops into: the way it drops, the section's depth, and the weld's
        /// direction.
        /// </summary>
        public WeldSectionInfo(Vector3d dropdirection, ZENTEZO.Structures.Connections.Truses.SectionDepthInfo depth, Vector3d direction)
        {
            DropDirection = dropdirection;
            Depth = depth;
            Direction = direction;
        }

        public Vector3d DropDirection { get; }

        public ZENTEZO.Structures.Connections.Truses.SectionDepthInfo Depth { get; }

        public Vector3d Direction { get; }

        /// <summary>
        /// This section with the mean of its and the other's depth.
        /// </summary>
        public WeldSectionInfo GetAveraheDepth(WeldSectionInfo other)
        {
            // Only H is set on the new depth object, and both directions are copied from this
            // section: for H values of 10 and 20 the result has H 15.
            return new WeldSectionInfo(DropDirection, new ZENTEZO.Structures.Connections.Truses.SectionDepthInfo { H = (Depth.H + other.Depth.H) / 2 }, Direction);
        }

        private void createbox()
        {
          
        }

        public WeldSectionInfoEdge[] Bound1
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public WeldSectionInfoEdge[] Bound2
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public PlaneD SectionPlane
        {
            get
            {
                return new PlaneD();
            }
            set
            {
                
            }
        }
    }

    public partial class WeldSectionInfoEdge
    {
        public float t;
        public WeldSectionInfoEdge(Vector3d p1, Vector3d p2, Vector3d dirout, float thickness)
        {
            
        }
    }
    public class EdgeSegment
    {
        public float t;
        public EdgeSegment(Vector3d p1, Vector3d p2, Vector3d dirctionout, float thisckness)
        {
           
        }
    }
}
