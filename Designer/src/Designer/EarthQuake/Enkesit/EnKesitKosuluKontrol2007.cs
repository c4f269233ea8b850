/*
 * Chooses the cross-section condition check for one frame under the 2007 rules. filldata_2017 is
 * the only method here that routes data. It sends a standard rolled section to
 * StandartProfilKosulu with half its height and width. It sends a built-up group section to
 * YapmaProfilKosulu with full dimensions and the area scaled by 100. Those two checks and
 * CaHesapla return fixed values (null or 0), and Calculate and Uygula have empty bodies.
 */
using BinarySaver;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using Designer;
using Designer.Steel;

namespace Designer.EarthQuake.Enkesit
{
    public class EnKesitKosuluKontrol2007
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
        /// Ca is passed unchanged to whichever branch is taken. A null frame.Section is not a
        /// SteelGroupSection, so it goes to the standard branch. A null section is not guarded, so
        /// reading its fields throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EnkesitKosuluBase filldata_2017(Frame frame, SectionDesigner.GeometricSection section, double Ca)
        {
            // A standard (rolled) profile is checked using half the height and half the width of
            // the section, e.g. ht 300 and bt 150 become 150 and 75. A built-up (group) section
            // falls to the built-up branch. Ag is passed scaled by 100, so Ag 12.5 arrives as 1250.
            return frame.Section is not SectionDesigner.GroupSections.SteelGroupSection ? StandartProfilKosulu(frame, section.CMZd, (float)section.ht / 2, section.CaMN, (float)section.bt / 2, Ca) : YapmaProfilKosulu(frame, Ca, (float)section.bt, (float)section.tf, (float)section.ht, (float)section.tw, section.Ag * 100);
        }
        /// <summary>
        /// yariYukseklik and yariGenislik arrive as half the section height and width. cmzd and
        /// camn come straight from the section.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static EnkesitKosulu StandartProfilKosulu(Frame frame, float cmzd, float yariYukseklik, float camn, float yariGenislik, double ca)
        {
            return null;
        }
        /// <summary>
        /// alan arrives already multiplied by 100 by the caller. bt, tf, ht and tw are the full
        /// section dimensions narrowed to float.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static EnkesitKosulu YapmaProfilKosulu(Frame frame, double ca, float bt, float tf, float ht, float tw, double alan)
        {
            return null;
        }
    }
}
