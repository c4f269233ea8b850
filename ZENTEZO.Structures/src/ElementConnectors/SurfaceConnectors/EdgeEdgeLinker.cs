/*
 * Records that two surface edges meet by adding the second edge's surface to the first edge's list
 * of connected members. A surface already in the list is not added again, so repeated calls leave
 * one entry. The list is locked while it is checked and written, because callers run many linkers
 * in parallel over the same edges.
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
    public class EdgeEdgeLinker : SurfaceConenctorBase
    {
        /// <summary>
        /// Edge whose connectedmembers list receives the other surface.
        /// </summary>
        public SurfaceEdgeConnectivityModel Edge1;
        /// <summary>
        /// Edge whose surfaceElement is added to the first edge's list.
        /// </summary>
        public SurfaceEdgeConnectivityModel Edge2;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EdgeEdgeLinker(SurfaceEdgeConnectivityModel edge1, SurfaceEdgeConnectivityModel edge2)
        {
            Edge1 = edge1;
            Edge2 = edge2;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            // Accepts every edge pair; the same-surface case is filtered in Connect instead.
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Prepare()
        {


        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Connect()
        {
            // The first edge holds the other edge's surface (the pair's other call links it back);
            // the edges of one surface meet each other and are not linked.
            var other = Edge2.surfaceElement;
            if (other == Edge1.surfaceElement)
                return;
            // Locking the list itself makes the check and the add one step for all linkers writing
            // to this edge; without it, two threads could both miss the entry and add it twice.
            lock (Edge1.connectedmembers)
                if (!Edge1.connectedmembers.Contains(other))
                    Edge1.connectedmembers.Add(other);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createdata2(bool createmesh)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void connectinner(LineLineData item)
        {


        }
    }

}
