using System.Collections;

namespace ZENTEZO.MKL.ExtendedEigenValues {
    /// <summary>
    /// Ranks eigenvalue objects for sorting; it reports every pair as equal.
    /// </summary>
    public class EigenSıralayıcı : IComparer {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Compare(object x, object y) {
            return 0;
        }
    }
}
