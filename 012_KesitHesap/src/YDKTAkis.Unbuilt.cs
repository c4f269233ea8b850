using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap
{
    public static partial class YDKTAkis
    {
        /// <summary>
        /// All four outputs are out parameters and each must be assigned before any return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiEgiDayan(
            Designer.SteelSectionResults.BendingAisc Show,
            Frame ShowF, out string M2Type, out string M3Type, out float Mn2, out float Mn3)
        { M2Type = M3Type = null; Mn2 = Mn3 = 0; }

        /// <summary>
        /// Ag, Fcr and Pn are float out parameters and must be assigned on every return path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiKarakteristikEksBas8_2(
            Designer.SteelSectionResults.Compression Show,
            Frame ShowF, out float Ag, out float Fcr, out float Pn)
        { Ag = Fcr = Pn = 0; }
    }
}
