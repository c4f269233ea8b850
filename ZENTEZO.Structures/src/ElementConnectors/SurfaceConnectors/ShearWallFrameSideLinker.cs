/*
 * A connector on SurfaceConenctorBase that pairs a surface edge model with a frame. It accepts
 * every pair through IsUygun, and its Prepare and Connect overrides leave the edge and frame
 * unchanged.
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
    public class ShearWallFrameSideLinker : SurfaceConenctorBase
    {
        double düşeyheight;
        /// <summary>
        /// Internal, so only code in this assembly can set it; it is false unless set.
        /// </summary>
        internal bool isforceconnect;
        public SurfaceEdgeConnectivityModel Edge;
        bool enablesidemesh;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShearWallFrameSideLinker(SurfaceEdgeConnectivityModel edge, Frame frame)
        {

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsUygun()
        {
            // Every edge and frame pair is accepted.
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
    }

}
