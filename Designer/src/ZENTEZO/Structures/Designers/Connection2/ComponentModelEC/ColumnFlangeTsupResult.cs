/*
 * Carries the T-stub outputs from ColumnFlangeTStub.Calculate to ColumnWebInInTransverseTension:
 * two effective-length arrays, a force array and one m value.
 */
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnFlangeTsupResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnFlangeTsupResult()
        {
        }

        public double[] Leff_single { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The elements are nullable, so any single row can hold no group value.
        /// </summary>
        public double?[] Leff_group { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double[] Forces { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double m { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
