/*
 * Declares a node spring whose stiffness override reports no stiffness.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public class NodeSpring : Spring
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parentelement)
        {
            // Callers always get a null index and a default Vector, whatever parentelement is.
            index = null;
            return default(Vector);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSpring()
        {
        }
    }
}
