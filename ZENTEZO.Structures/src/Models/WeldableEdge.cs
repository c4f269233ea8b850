/*
 * An edge that can be welded, given by two end points and a thickness. One constructor takes these
 * directly along with a curve flag. The other takes the thickness from a plate and records which
 * plate edge it is.
 */
using SectionDesigner.ModelingInfo;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models
{
    public class WeldableEdge
    {
        /// <summary>
        /// parentedge and dir are accepted but not stored, and Type and EdgesType stay at their
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldableEdge(RegionEdgeBase parentedge, Vector3 p1, Vector3 p2, float thickness, bool iscurved, Vector3? dir = null)
        {
            P1 = p1;
            P2 = p2;
            t = thickness;
            IsCurved = iscurved;
        }

        public bool IsCurved;
        public SectionWeldInfoType Type;
        public float t;

        /// <summary>
        /// Starts null, so code that fills it must create the set first.
        /// </summary>
        internal HashSet<int> usedsectiongroup;

        /// <summary>
        /// An edge of a plate's face between two of its corners, named by its tip (which face and side).
        /// </summary>
        public WeldableEdge(Vector3 p1, Vector3 p2, ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate, WeldEdgeTip tip)
        {
            P1 = p1;
            P2 = p2;
            // Thickness comes from the plate, and IsCurved stays false for edges built this way.
            t = plate.Thickness;
            EdgesType = tip;
        }

        public Vector3 P1 { get; }

        public Vector3 P2 { get; }

        public WeldEdgeTip EdgesType { get; }
    }
}
