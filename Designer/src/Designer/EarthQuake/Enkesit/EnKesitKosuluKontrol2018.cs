/*
 * Chooses the cross-section condition check for one frame under the 2018 rules. filldata_2018
 * tests the frame's section type in a fixed order. A cold-formed section goes to ColdFormKosulu.
 * Any other non-group section goes to StandartProfilKosulu with half its height and width, and a
 * group section goes to YapmaProfilKosulu with full dimensions and the area times 100. Every
 * result comes back through the EnkesitKosuluBase type, so callers treat cold-formed and steel
 * results alike. CaHesapla and the three checks return fixed values, and Calculate and Uygula have
 * empty bodies.
 */
using BinarySaver;
using Designer;
using Designer.Steel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.ColdForm;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.Enkesit
{
    public class EnKesitKosuluKontrol2018
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Calculate(SteelFrameDesigner framedesigner)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double CaHesapla(SteelFrameDesigner designer)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Uygula(double ca, SteelFrameDesigner designer)
        {
        }

        /// <summary>
        /// Ca is not forwarded on the cold-formed path. A null frame.Section fails both type tests
        /// and lands in the standard branch, and a null section throws once its fields are read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EnkesitKosuluBase filldata_2018(Frame frame,
                                                       SectionDesigner.GeometricSection section,
                                                       double Ca)
        {
            // The cold-formed test must come first, because a cold-formed section would otherwise
            // take the standard or built-up branch through its material value.
            if (frame.Section is ColdFormSection cfs)
                return ColdFormKosulu(frame, cfs);

            // Same dispatch as the 2007 rules: standard (rolled) profiles get the half dimensions,
            // and built-up (group) profiles get the full dimensions with the area times 100 (Ag 8 gives 800).
            return frame.Section is not SectionDesigner.GroupSections.SteelGroupSection
                ? StandartProfilKosulu(frame, section.CMZd, (float)section.ht / 2, section.CaMN, (float)section.bt / 2, Ca)
                : YapmaProfilKosulu(frame, Ca, (float)section.bt, (float)section.tf, (float)section.ht, (float)section.tw, section.Ag * 100);
        }

        /// <summary>
        /// yariYukseklik and yariGenislik arrive as half the height and width. For example, ht 200
        /// and bt 100 give 100 and 50.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static EnkesitKosulu StandartProfilKosulu(Frame frame, float cmzd, float yariYukseklik, float camn, float yariGenislik, double ca)
        {
            return null;
        }

        /// <summary>
        /// alan arrives as Ag times 100, and bt, tf, ht and tw are the full section dimensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static EnkesitKosulu YapmaProfilKosulu(Frame frame, double ca, float bt, float tf, float ht, float tw, double alan)
        {
            return null;
        }

        /// <summary>
        /// Takes the section already typed by the pattern match in filldata_2018, so it needs no
        /// cast. Unlike the other checks, it receives no Ca.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EnkesitKosuluColdForm ColdFormKosulu(Frame frame, ColdFormSection section)
        {
            return null;
        }
    }
}
