/*
 * An unsafe struct holding two inline float buffers, D with 126 elements and GerSon with 252. Its
 * methods take either load cases with node indices, or a force array with a load index and a flag.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public unsafe struct FeaGlobalDeplasman
    {
        public fixed float D[126];
        public fixed float GerSon[252];

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void fill_displacement(LoadCase[] lcase, int[] nodeindex)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void fill_force(double[] forces, int loadindex, bool writeperdesonuc)
        { }
    }
}
