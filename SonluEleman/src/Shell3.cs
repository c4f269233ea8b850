/*
 * Prepares the constant geometry terms for the triangular shell's plate and membrane parts. The
 * plate part turns the local corner coordinates x2, y2, x3, y3 into differences, squared lengths
 * and coefficients for each edge.
 */
using Genel;

namespace SonluEleman;

public partial class Shell3
{
    internal partial class DKTPlate
    {
        /// <summary>Kenar orta noktalarındaki üç Gauss noktası (alan koordinatları, ağırlık).</summary>
        private static Vec3[] gss3;

        /// <summary>
        /// Example: x2 = 4, y2 = 0 gives x12 = -4, l12K = 16, p6 = 1.5 and t6 = q6 = r6 = 0.
        /// </summary>
        internal DKTPlate(Shell3 a) : base(a)
        {
            // xij = xi - xj (düğümler 1, 2, 3 = yerel (0,0), (x2,y2), (x3,y3)); k = 4, 5, 6 kenarları 23, 31, 12.
            (x12, x31, x23, y12, y31, y23) = (-x2, x3, x2 - x3, -y2, y3, y2 - y3);
            (l23K, l31K, l12K) = (x23 * x23 + y23 * y23, x31 * x31 + y31 * y31, x12 * x12 + y12 * y12);
            (p4, p5, p6) = (-6 * x23 / l23K, -6 * x31 / l31K, -6 * x12 / l12K);
            (t4, t5, t6) = (-6 * y23 / l23K, -6 * y31 / l31K, -6 * y12 / l12K);
            (q4, q5, q6) = (3 * x23 * y23 / l23K, 3 * x31 * y31 / l31K, 3 * x12 * y12 / l12K);
            (r4, r5, r6) = (3 * y23 * y23 / l23K, 3 * y31 * y31 / l31K, 3 * y12 * y12 / l12K);
        }
    }

    internal partial class CSTMembran
    {
        /// <summary>
        /// All setup is left to the base constructor.
        /// </summary>
        internal CSTMembran(Shell3 a) : base(a)
        {
        }
    }
}
