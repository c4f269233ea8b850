using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Connections.Foundations;
using SectionDesigner;

namespace ZENTEZO.Structures.FeStructures
{
    public class AutoRestraint
    {

        /// <summary>
        /// Entry point for automatic supports over all elements and details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Calculate(StructureElement[] allelements, DetailBase[] alldetails)
        {


        }

        /// <summary>
        /// Columns are matched against base connections to decide their supports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautocolumnrestraint(Column[] columns, ConnectionCFBase[] baseconnection)
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautobeamrestraint(Beam[] beams)
        {
          
          
        }


        /// <summary>
        /// Workshop column variant; it also receives all elements beyond the columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautocolumnrestraint_workshop(ColumnShapeFrameBase[] columns, StructureElement[] allelements, ConnectionCFBase[] baseconnection)
        {

       
        }





        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssingSurfaceAutoRestraint_merdiven(StructureElements.SurfaceElements.SurfaceElement[] walls)
        {
           

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssingShearWallAutoRestraint(ShearWall2PH[] walls)
        {

        }

        /// <summary>
        /// Returns true for every surface and node set, so every surface counts as supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ismesnetle(StructureElements.SurfaceElements.SurfaceElement col, NodeSt[] nodes)
        {
            return true;

        }



        /// <summary>
        /// Returns null, so any caller using the base edge must test for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Edge findbaseedge(StructureElements.SurfaceElements.SurfaceElement shearwall)
        {

            return null;
        }
    }
}
