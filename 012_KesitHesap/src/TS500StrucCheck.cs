using System;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements;
using ZENTEZO.Serialization;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.DesingCodes.Ts;
using static KesitHesap.DesignMap;
using ZENTEZO.FiniteElements.Results;
namespace KesitHesap
{
    public class TS500StrucCheck : TasarStrucCheck
    {
        internal TS500StrucCheck()
        {
        }
        public SolveRes Results;
        public class SolveRes : Savable
        {
            /// <summary>
            /// Holds any mix of ErrorTS500 bits; None (0) means no flag is set.
            /// </summary>
            public ErrorTS500 Errors;
        }
        /// <summary>
        /// The values are single bits, so several errors can be combined with | and tested with
        /// &amp;. Give each new member a distinct power of two and keep None at zero.
        /// </summary>
        [Flags]
        public enum ErrorTS500
        {
            None=0,
            /// <summary>
            /// TS-500/7.27.045 md kenarları arasındaki en fazla mesafe 8md’yi veya misli plastik dönme mafsalı için aşılayacak yükler altında tepki istemde %10’u değilse nkdiğer hallerde de istemin %20’sini aşıyorsa kolon karmaşık yapı.
            /// </summary>
            Nd_Nk_TS500_7_27_045 = 1 << 0
        }
    }
}
