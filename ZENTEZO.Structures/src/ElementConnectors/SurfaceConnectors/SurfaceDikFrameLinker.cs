/*
 * A connector on SurfaceConenctorBase that pairs an FeSurfaceElement with a frame. It has helpers
 * for mesh points, for splitting region edges into 2D points and for finding a location in a point
 * list. Every pair is accepted, and the Prepare and Connect overrides change nothing. The helpers
 * return defaults: null out values, default arrays and index 0.
 */
using System.Collections.Generic;
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using SectionDesigner.SectionRegions;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class SurfaceDikFrameLinker : SurfaceConenctorBase
    {
        /// <summary>
        /// Internal, so only code in this assembly can set it; it is false unless set.
        /// </summary>
        internal bool isforceconnect;
        public FeSurfaceElement FeElement;
        public bool CreateSideNodes;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SurfaceDikFrameLinker(FeSurfaceElement element, Frame frame)
        {
        }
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
        void rijitzoneyapılsınmı()
        {

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void connectinner()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Vector3d[] CalculateMeshPoints(MeshCreateInfo info, SurfaceElement surf, out Vector3d? pos,
            out Vector3d? posmass, out int[] constraintindex, out SurfaceMeshCutInfo[] cutinfos)
        {
            pos = null;
            posmass = null;
            constraintindex = null;
            cutinfos = null;
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector2d[] splitedges(RegionEdgeBase[] edges, double meshedge, int minsplit = 1)
        {
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector2d[] splitedges2(RegionEdgeBase[] edges, double meshedge, double scale2, double scale3)
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int findlocation(List<Vector3d> vectors, ref Vector3d testlocation, double testtolerance)
        {
            return 0;
        }
    }
}
