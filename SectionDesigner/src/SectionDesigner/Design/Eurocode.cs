using System;

namespace SectionDesigner.Design
{
    /// <summary>
    /// Eurocode 3 rules the section classes use.
    /// </summary>
    public static class Eurocode
    {
        /// <summary>
        /// Share of a plate element that stays effective under the critical stress fcr (EN 1993-1-5
        /// 4.4, internal element under uniform compression): with the plate slenderness
        /// λp = √(fy / fcr), 1 up to λp = 0.673, else (λp − 0.22) / λp². E is the material's
        /// elastic modulus, which fcr already holds.
        /// </summary>
        public static double alpha(double fy, double e, double fcr)
        {
            if (fcr <= 0)
                return 0;
            double lp = Math.Sqrt(fy / fcr);
            return lp <= 0.673 ? 1 : Math.Min(1, (lp - 0.22) / (lp * lp));
        }
    }
}
