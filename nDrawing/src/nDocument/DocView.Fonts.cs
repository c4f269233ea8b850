/*
 * Keeps a base font size and family name and builds the viewer's full font set from them.
 * FontlariOlustur returns each style through out parameters, deriving heading, script and equation
 * sizes from the base size. Kopyala gives a member-wise copy whose int and string fields change
 * independently of the original.
 */
using Genel;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Genel.Tools2D;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal class Fonts
        {
            internal int FontYuk;
            internal string FontIsim;
            internal Fonts()
            {
                FontYuk = (int)Genel.Structures.MvrLvvEmQd0_STA._default;
                FontIsim = "Segoe UI";
                AyarlariYukle();
            }
            internal void AyarlariYukle()
            {
            }
            /// <summary>
            /// Çagrılan yerde sadece Sayfayla alakalı SayfaOzellikleri degistenlerin degismesi yeterli rooma veya Qt'ye gönderilmis yerde dikkate alınmadı
            /// </summary>
            internal void FontlariOlustur(Graphics Graph, bool ForPrint, out Font FontGen, out Font FontBold, out Font FontItalic, out Font FontBas1, out Font FontBas2, out Font FontBas3, out Font FontSuperScript, out Font FontSuperScriptAra, out Font FontLink, out Font FontEqu, out Font FontEquBld, out Font FontEquIta)
            {
                // Headings scale the base size by Tools2D factors and round half up: size 10 with
                // a factor of 1.5 gives (int)15.5 = 15. Script sizes use integer division, and the
                // small script font is kept at 6 or more, so a base of 20 gives 5, raised to 6.
                // Equations use Cambria Math. Graph and ForPrint do not affect the result.
                FontGen = new Font(FontIsim, FontYuk);

                FontBas3 = new Font(FontIsim, FontYuk, FontStyle.Bold);
                FontBas2 = new Font(FontIsim, (int)(FontYuk * Tools2D.FontScaleBaslik2Def + 0.5f), FontStyle.Bold);
                FontBas1 = new Font(FontIsim, (int)(FontYuk * Tools2D.FontScaleBaslik1Def + 0.5f), FontStyle.Bold);

                FontBold = new Font(FontIsim, FontYuk, FontStyle.Bold);
                FontItalic = new Font(FontIsim, FontYuk, FontStyle.Italic);
                FontSuperScript = new Font(FontIsim, Math.Max(FontYuk / 4, 6));
                FontSuperScriptAra = new Font(FontIsim, FontYuk / 2, FontStyle.Italic | FontStyle.Underline);
                FontLink = new Font(FontIsim, FontYuk, FontStyle.Italic);
                FontEqu = new Font("Cambria Math", FontYuk); ;
                FontEquBld = new Font("Cambria Math", FontYuk, FontStyle.Bold);
                FontEquIta = new Font("Cambria Math", FontYuk, FontStyle.Italic);

            }
            /// <summary>
            /// Scales the default size by the vertical DPI over 960: at 96 DPI the result is a
            /// tenth of FontDefaultYukAtZoom3, and at 144 DPI it is 0.15 of it.
            /// </summary>
            internal static float EkranFontYuk(Graphics Graph, bool ForPrint)
            {
                //Ekrandaki zoom yuksekliginde tam sayfa tasırmaz
                return (float)(FontDefaultYukAtZoom3 * Graph.DpiY / 9.6 / 100);
            }

            internal Fonts Kopyala()
            {
                return (Fonts)MemberwiseClone();
            }
        }
    }
}
