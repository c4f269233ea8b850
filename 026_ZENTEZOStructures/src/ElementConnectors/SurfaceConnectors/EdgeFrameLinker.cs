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
    /// <summary>
    /// Links a frame to a surface edge, for columns and for frames beside a surface.
    /// </summary>
    public class EdgeFrameLinker : SurfaceConenctorBase
    {
        /// <summary>
        /// Holds per-link flags and the frame curve between Prepare and Connect.
        /// </summary>
        bool iscreatesidenodes;
        Curves3dBase FrameCurve;
        public SurfaceEdgeConnectivityModel Edge;
        /// <summary>
        /// Public flags for whether the start or end node of the frame ties into the surface mesh.
        /// </summary>
        public bool startnodeconnectmesh;
        public bool endnodeconnectmesh;
        bool isnonrotatelink;
        /// <summary>
        /// Built concurrently from Parallel.For, one instance per edge, so each instance holds only
        /// its own state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EdgeFrameLinker(Frame frame, SurfaceEdgeConnectivityModel edge)
        {

        }

        /// <summary>
        /// Always reports the frame and edge as linkable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Prepare()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Connect()
        {


        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DetectFrameEndOfsetLinekConnectMesh()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createdata2(bool createmesh)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void connectinner(LineLineData item, bool iscreateedgeconstaint)
        {
        }
        /// <summary>
        /// Static and instance-free, so it can be shared by parallel linkers. bound is passed by
        /// ref, so a caller's copy of the struct may be changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double findwidth(ref SectionDesigner.SectionBound bound, Frame frame, Vector3d dir)
        {
            return default;
        }
        /// <summary>
        /// framecoord is passed by ref and may be rewritten for the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d findsidenormal(Curves3dBase curve, SurfaceBase surface, ref Vector3d framecoord)
        {
            return default;
        }
        /// <summary>
        /// Unlike findsidenormal, takes framecoord by value, so the caller's vector is left
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d findsidenormal_mainaxis(Curves3dBase curve, SurfaceBase surface, Vector3d framecoord)
        {
            return default;
        }


    }

}
