using System.Collections;

namespace ZENTEZO.MKL.ExtendedEigenValues {
    /// <summary>
    /// Ranks boxed eigenvalues ascending, so sorting puts the smallest eigenvalue first.
    /// </summary>
    public class EigenSıralayıcı : IComparer {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Compare(object x, object y) {
            return ((double)x).CompareTo((double)y);
        }
    }
}
