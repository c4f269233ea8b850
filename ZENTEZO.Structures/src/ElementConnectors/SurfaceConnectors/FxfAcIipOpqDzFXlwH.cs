/*
 * Declares two connectors on SurfaceConenctorBase, each overriding IsUygun, Prepare and Connect.
 * One pairs an edge model with an FeSurfaceElement, and the other pairs a Frame with an
 * FeSurfaceElement. Both accept every candidate through IsUygun. Neither constructor stores its
 * arguments, so EdgeModel and Surface stay null after construction, and the Prepare and Connect
 * overrides change nothing.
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
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class SurfaceEdgeLinker : SurfaceConenctorBase
    {
        public SurfaceEdgeConnectivityModel EdgeModel;
        public FeSurfaceElement Surface;
        Curves3dBase Curvecenter;
        bool isconnectside;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SurfaceEdgeLinker(SurfaceEdgeConnectivityModel edge, FeSurfaceElement surfaceelement)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            // Accepts every edge and surface pair.
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createcurve()
        {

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
        void connectinner()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void connecttwonodearası(NodeSt nodestart, NodeSt nodeend, Curves3dBase curve, double curvelength, MeshCreateInfo info, MeshCreateInfo info2)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d findsidenormal(Curves3dBase curve, SurfaceBase surface, ref Vector3d framecoord)
        {
            // Returns default(Vector3d) for any curve and surface, and leaves framecoord as it was
            // passed in.
            return default;
        }
    }

    public class SurfaceFrameLinker : SurfaceConenctorBase
    {
        public FeSurfaceElement Surface;
        Curves3dBase Curvecenter;
        public bool startnodeconnectmesh;
        public bool endnodeconnectmesh;
        bool isnonrotatelink;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SurfaceFrameLinker(Frame frame, FeSurfaceElement surfaceelement)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            // Accepts every frame and surface pair.
            return true;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createcurve()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Vector3d FindAxis(out double width)
        {
            // Sets width to 0 and returns default(Vector3d) whatever the frame and surface are.
            width = 0;
            return default;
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
        void connectinner()
        {

        }
    }
}
