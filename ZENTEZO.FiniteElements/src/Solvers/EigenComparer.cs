/*
 * Compares boxed doubles in ascending numeric order for non-generic IComparer sorting.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class EigenSıralayıcı : IComparer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object x, object y)
        {
            double num = (double)x;
            double num2 = (double)y;
            // Double.CompareTo ranks NaN below every number.
            return num.CompareTo(num2);
        }
    }
}
