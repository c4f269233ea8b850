/*
 * Groups internal static routines that take an array of finite elements and a SparseMatrix to work
 * on. There is one for stiffness, one each for a load combination's buckling and geometric
 * matrices, and one for spring stiffness. The stiffness, buckling and geometric routines take an
 * optional partitioncount, 10000 by default. The stiffness routine also takes an addminstiffness
 * flag and a framebendingscale, false and 1 by default.
 */
using ZENTEZO.MKL;
using ZENTEZO.Numerics;
using ZENTEZO.FiniteElements;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Solvers
{
    static class StiffnessCalculater
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateStiffnesMatrix(FiniteElement[] elements, SparseMatrix StiffMatrix, int partitioncount = 10000, bool addminstiffness = false, float framebendingscale = 1f)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateBuckingMatrix(LoadCombination loadcase, FiniteElement[] elements, SparseMatrix bucklingmatrix, int partitioncount = 10000)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetSpringStifness(SparseMatrix matrix, FiniteElement[] elements)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateGeometricMatrix(LoadCombination loadcase, FiniteElement[] elements, SparseMatrix GeometricMatrix, int partitioncount = 10000)
        {

        }
       
    }
}
