/*
 * Static helpers between the physical structure and its finite-element model. SetPhsicalModelFeId
 * gives the structure an empty StructureFeLinkData when it has none. SetFeModelId, ConnectFe and
 * MapFeLoadcaseToStructureLoadCase change nothing. extractlink and getallelementswith_innermesh
 * return null for any input, so a caller of either must handle null.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Loads.SurfaceLoad;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.FeStructures
{
    public static class FeModelConnector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPhsicalModelFeId(Structure structure)
        {

            // An existing link data object is left as it is; only a missing one is replaced.
            if (structure.StructureFeLink == null) structure.StructureFeLink = new StructureFeLinkData();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFeModelId(Structure structure)
        {

        }

        /// <summary>
        /// The body is empty: calling it changes neither the structure nor the FE model, whatever
        /// maploadcase is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConnectFe(Structure structure, FeStructure  festructure, bool maploadcase = true)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapFeLoadcaseToStructureLoadCase(Structure structure, LoadManager loadmanager)
        {
            
           
        }

        #region Node Extractions

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static NodeLink[] extractlink(NodeSt[] nodes)
        {

            // Gives null for any array of nodes, not an empty array.
            return null;
        }


        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static StructureElement[] getallelementswith_innermesh(Structure structure)
        {

            return null;
        }
    }
}
