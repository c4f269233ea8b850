/*
 * Decides whether a frame meets a surface edge and, if so, records the frame in the edge's
 * connectedmembers list. Prepare sets startnodeconnectmesh and endnodeconnectmesh by testing each
 * frame end against the edge's line. Connect reads those flags, and if they are unset both are
 * false and only the edge-end tests count. IsOnSegment does the geometry for both steps. The list
 * write is locked because linkers for one surface's edges run in parallel.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using FeMesher;
using ZENTEZO.Structures.Exceptions;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class EdgeFrameLinker : SurfaceConenctorBase
    {
        bool iscreatesidenodes;
        Curves3dBase FrameCurve;
        public SurfaceEdgeConnectivityModel Edge;
        Frame frame;
        /// <summary>
        /// True when the frame's start lies on the edge within Structure.NodeTolerance; set by
        /// Prepare.
        /// </summary>
        public bool startnodeconnectmesh;
        /// <summary>
        /// True when the frame's end lies on the edge within Structure.NodeTolerance; set by
        /// Prepare.
        /// </summary>
        public bool endnodeconnectmesh;
        bool isnonrotatelink;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EdgeFrameLinker(Frame frame, SurfaceEdgeConnectivityModel edge)
        {
            this.frame = frame;
            Edge = edge;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Prepare()
        {
            DetectFrameEndOfsetLinekConnectMesh();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Connect()
        {
            // The frame meets the edge where one of its ends stands on the edge, or the edge's ends
            // on the frame (a frame along the edge, longer than it): the edge then holds the frame.
            var (start, end) = Edge.GlobalLine2d;
            // Example: take an edge from (0,0,0) to (4,0,0) and a frame from (2,0,0) to (2,0,3).
            // The frame's start is on the edge, so startnodeconnectmesh is true and the frame is
            // added. A frame from (2,1,0) to (2,1,3) passes none of the four tests and is skipped.
            if (!startnodeconnectmesh && !endnodeconnectmesh && !IsOnSegment(start, frame.Start, frame.End) && !IsOnSegment(end, frame.Start, frame.End))
                return;
            lock (Edge.connectedmembers)
                if (!Edge.connectedmembers.Contains(frame))
                    Edge.connectedmembers.Add(frame);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DetectFrameEndOfsetLinekConnectMesh()
        {
            // An end of the frame on the edge ties into the surface's mesh there.
            var (start, end) = Edge.GlobalLine2d;
            startnodeconnectmesh = IsOnSegment(frame.Start, start, end);
            endnodeconnectmesh = IsOnSegment(frame.End, start, end);
        }

        /// <summary>
        /// The point lies on the segment from a to b, within the structure's node tolerance.
        /// </summary>
        static bool IsOnSegment(Vector3d point, Vector3d a, Vector3d b)
        {
            var ab = b - a;
            // t is the projection parameter clamped to [0,1], so a point beyond an end is measured
            // to that end, and a zero-length segment gives t = 0 and measures to a. Example:
            // a=(0,0,0), b=(10,0,0) and point (12,1,0) give a raw t of 1.2, clamped to 1, and a
            // distance of about 2.24 from (10,0,0).
            var t = ab.Dot(ab) > 0 ? System.Math.Max(0, System.Math.Min(1, (point - a).Dot(ab) / ab.Dot(ab))) : 0;
            // The bound is inclusive: a point exactly at the tolerance distance counts as on the
            // segment.
            return (a + ab * t).DistanceTo(point) <= Structure.NodeTolerance;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createdata2(bool createmesh)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void connectinner(LineLineData item, bool iscreateedgeconstaint)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double findwidth(ref SectionDesigner.SectionBound bound, Frame frame, Vector3d dir)
        {
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d findsidenormal(Curves3dBase curve, SurfaceBase surface, ref Vector3d framecoord)
        {
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d findsidenormal_mainaxis(Curves3dBase curve, SurfaceBase surface, Vector3d framecoord)
        {
            return default;
        }


    }

}
