/*
 * Internal static helpers that take pairs of structure elements to connect: a single foundation
 * with a column, a surface edge with another surface or with a frame, and a surface with a frame,
 * along with a node lookup by position and a per-element connectivity value. The class holds one
 * static lock object, which every caller in the process shares.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ElementConnectors
{
    internal static class Helper
    {
        static object lockobject = new object();


        #region Frame
        internal static void Connect_SingleFoundation_Column(FoundationSingle foundsingle, Frame column, double ClashCheckTolerance, double SameNodeTolerance)
        {
        }

        /// <summary>
        /// Unlike Connect_SingleFoundation_Column, this variant takes no clash tolerance, only the
        /// same-node one.
        /// </summary>
        internal static void Connect_SingleFoundation_Column_Force(FoundationSingle foundsingle, Frame column, double SameNodeTolerance)
        {
        }

        #endregion


        #region Helpers

        internal static FindNodeResult FindSmallDistanceNode(NodeSt[] nodes, Vector3d konum, double nodepositiontolerance)
        {
            return default(FindNodeResult);
        }

        internal static void ConnectfloorAndDikframe(SurfaceElement kaplama, Frame frame)
        {
        }

        #endregion





        #region Kaplama

        #region Kaplama<->Kaplama

        internal static void ConnectSurfaceEdgeAndSurface(SurfaceElement kaplama, SurfaceElement maintestsurface)
        {
        }

        internal static void ConnectSurfaceEdgeAndFrame(SurfaceElement kaplama, Frame frame)
        {
        }

        #endregion




        #region Kaplama<->Frame

        /// <summary>
        /// Both tolerances come by ref, so the caller's own variables are passed in, and any change
        /// made to them here is seen by the caller.
        /// </summary>
        internal static void Connect_Kaplama_Frame(SurfaceElement kaplama, Frame frame, ref double ClashCheckTolerance, ref double SameNodeTolerance)
        {
        }

        #endregion

        #endregion


        #region Helper Methods


        public static int getconnectivtyvalue(StructureElement st)
        {
            return 0;
        }


        #endregion

    }
}
