/*
 * Each FoundationModelBuilder method returns null for any input. CreateFoundationfeaModel gives no
 * FeStructure, and extractlinks and calculateloads give no array, so callers must test for null
 * before use. linkbag declares no members.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.FeStructures
{
    public class FoundationModelBuilder
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure CreateFoundationfeaModel(Structure yapı)
        {

            // Returns null whatever structure is passed.
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private linkbag[] extractlinks(NodeSt[] temelnodes, NodeSt[] allnodes)
        {


            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[][] calculateloads(LoadCase loadcaseüstyapı, NodeSt[] nodes)
        {
            return null;


        }
    }
    public class linkbag
    {
    }
}
