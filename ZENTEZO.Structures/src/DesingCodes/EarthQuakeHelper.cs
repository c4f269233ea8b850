/*
 * Static helpers around response-spectrum seismic loading of a Structure or FeStructure. The
 * element-wise conversion reads the CQC factors from the spectrum load case once. It sizes a load
 * buffer from the first modal result's eigenvector count, then walks every element in order,
 * passing each element its running index together with the shared buffer and factors. Two
 * overloads of a sign-matching routine rewrite the first three entries of a sign array against a
 * control array, and a small search finds a node's slot in a two-node array. The remaining members
 * return zero or null, or do nothing.
 */
using System;
using System.Runtime.CompilerServices;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.DesingCodes
{
    public class EarthQuakeHelper
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void yükyay(Structure Yapı,  MassSource masssource, LoadCaseStatic loadcas, double tabankesme, double tepeitki, SpectrumDirection dir, BuildingBlock block)
        {
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void Calculate_kesme_moment(LoadCaseResponseSpectrumBZ loadresponse, MassSource masssource, AccelerationLoad[] loads, Structure yapı, FreedomType type, BuildingBlock block, double[][] cqckatsayı, out double kesme, out double moment)
        {
            // The chained assignment gives callers zero for both the shear and the moment.
            kesme = moment = 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static double sumload(double[] loads, Structure yapı, FreedomType dir)
        {
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static double calculateyapı_moment(Structure yapı, double[] loads, double momentaltkotu, FreedomType type)
        {
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void ScalePointLoads(LoadCaseStatic mainload, FeStructure yapı, double scale)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static double findtotalforce(double[] loads, bool isxdirection)
        {
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void ConvertSpectrumLoadToStaticload_elementwise(LoadCaseStatic result, LoadCaseResponseSpectrumBZ loadcase, ZENTEZO.FiniteElements.FeStructure yapı, BuildingBlock[] blocks, AccelerationDir depremdir, LoadCaseStatic directionload, LoadCaseModal modalcase)
        {
            // The counter starts at 0 and follows the foreach order of yapı.Elements, so the first
            // element gets index 0, the second index 1, and so on.
            int say = 0;
            // The factors are fetched once, and every per-element call receives the same arrays.
            var cqcfactors = loadcase.GetCqckatsayı();

            // A single buffer serves all elements, and its length is the eigenvector length of the
            // first modal result. Results must hold at least one entry, or this indexing throws.
            var loads = new double[modalcase.Results[0].e_vectors.Length];
            foreach (var item in yapı.Elements)
            {
                calculateelementwise(item, say, directionload, loadcase, depremdir, loads, blocks, cqcfactors);
                say++;
            }

        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void calculateelementwise(FiniteElement curel, int index, LoadCaseStatic directionload, LoadCaseResponseSpectrumBZ loadcase, AccelerationDir depremdir, double[] loads, BuildingBlock[] blocks, double[][] cqcfactors)
        {
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static double sumshear(double[] signforces, double[] forces)
        {
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void yukyay(double[] signforces, double totalforce)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static double GetReactionForces(int index, NodeFE node, LoadCaseResponseSpectrumBZ loadcase, double[][] cqcfctors, LoadCaseStatic directionload)
        {
            return 0;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static int findposition(NodeFE[] othernodes, NodeFE node)
        {
            // Only slots 0 and 1 are searched, so othernodes needs at least two entries. A match
            // in slot 1 returns 1, and a node found in neither slot gives -1.
            for (int i = 0; i < 2; i++)
            {
                if (othernodes[i] == node) return i;
            }
            return -1;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static void Isaretayarla(double[] controldata, double[] singdata)
        {
            // Only indices 0 to 2 are touched, so both arrays need at least three entries. After
            // the loop each of those entries is exactly 1 or -1.
            for (int i = 0; i < 3; i++)
            {
                var a = controldata[i];
                var b = singdata[i];

                // A magnitude below 1 in singdata is treated as having no sign to compare, so the
                // result comes from controldata alone. For example, a = 2.5 gives 1, while a = 0
                // or any negative a gives -1.
                if (Math.Abs(b) < 1)
                {
                    if (a > 0) singdata[i] = 1;
                    else singdata[i] = -1;
                }
                else
                {
                    // The result is 1 when the signs agree. For example, a = -3 with b = -4 gives
                    // (-1)(-1) = 1, so 1, while a = 3 with b = -4 gives -1. A zero a makes the
                    // product 0, which gives -1.
                    if (Math.Sign(a) * Math.Sign(b) > 0)
                    {
                        singdata[i] = 1;
                    }
                    else singdata[i] = -1;
                }


            }
        }
        /// <summary>
        /// This overload applies the same rule as the array version through the Vector indexer, so
        /// both vectors need at least three components.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static void Isaretayarla(Vector controldata, Vector singdata)
        {
            for (int i = 0; i < 3; i++)
            {
                var a = controldata[i];
                var b = singdata[i];

                if (Math.Abs(b) < 1)
                {
                    if (a > 0) singdata[i] = 1;
                    else singdata[i] = -1;
                }
                else
                {
                    if (Math.Sign(a) * Math.Sign(b) > 0)
                    {
                        singdata[i] = 1;
                    }
                    else singdata[i] = -1;
                }


            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public static void createnodeloads(FeStructure yapı, double[] loads, LoadCaseStatic loadcas)
        {

        }

        /// <summary>
        /// The two get_Sar overloads differ only by the BuildingBlock argument, and both return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double get_Sar(double T, EartQuakeCodeBase eqcode, BuildingBlock block, AccelerationDir dir)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double get_Sar(double T, EartQuakeCodeBase eqcode, AccelerationDir dir)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LoadCaseStatic createdirectionload(Structure yapı, LoadCaseModal modal, FreedomType fredomtype, Solver solver, bool isnegative = false)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static AccelerationLoad[] GetLoads(LoadCaseResponseSpectrumBZ loadresponse, EartQuakeCodeBase eqcode, Structure yapı, LoadCaseModal modalcase, AccelerationDir depremdir)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseBase CreateSeismicLoads(EartQuakeCodeBase eqcode, Structure yapı, LoadCaseResponseSpectrumBZ depremloadcase, Solver solver)
        {
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void CalculateStoryShear(Structure yapı, LoadCaseResponseSpectrumBZ depremload, LoadCaseStatic eşdeğerdeprem, double[][] cqckatsayı)
        {


        }
    }
}
