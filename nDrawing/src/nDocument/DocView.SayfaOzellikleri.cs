/*
 * Layout for a single output is built in a fixed order. The constructor records the output kind
 * and the viewer and fetches the OzlDegis list, but fonts, margins and LineHeightGen stay unset.
 * FontlariAyarla then makes the fonts, has YaziYollariniOlustur build the centred text paths from
 * FontGen, and computes margins and the general line height. paper has to be assigned before that
 * call because the bottom-right corner is taken from it. Each later call releases the previous
 * fonts and paths before replacing them.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Genel.Tools2D;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        /// <summary>
        /// Layout settings for one output, either screen or printer. Margins and fonts are
        /// recalculated in FontlariAyarla.
        /// </summary>
        internal partial class SayfaOzellikleri
        {
            /// <summary>
            /// paper is the page size, mtopleft the top-left margin corner, and mbutrght the
            /// bottom-right corner of the writing area, found as paper minus the right and bottom
            /// margins.
            /// </summary>
            internal PointF paper, mtopleft, mbutrght;
            internal List<DocObjDraw> DrawObjs;
            internal List<TabloOzellik> TableRendered;
            /// <summary>
            /// Each entry keeps a table's start and end as WritePos values, one X position per
            /// column, and a list of string arrays in Heads.
            /// </summary>
            internal class TabloOzellik
            {
                internal DocObjDraw.WritePos FirstPos;
                internal DocObjDraw.WritePos EndPos;
                internal float[] YerX;
                internal List<string[]> Heads;
                internal int TabSatSa;
                internal TabloOzellik(int SatSa)
                {
                    Heads = new List<string[]>();
                    TabSatSa = SatSa;
                    // One X position per column, as given by SatSa.
                    YerX = new float[TabSatSa];
                }
            }
            /// <summary>
            /// A named set of points sized Width by Height. NoktaDonustur maps incoming coordinates
            /// into that size, and YeniNoktaMi checks whether a point is already present.
            /// </summary>
            internal class SayfaOzelDegist
            {
                internal List<Point> Hepsi;
                internal int Width, Height;
                internal string Konu;
                internal SayfaOzelDegist(string Konu)
                {
                    this.Konu = Konu;
                    Hepsi = new List<Point>();
                }
                public override string ToString()
                {
                    return Konu + " n:" + Hepsi.Count.ToString();
                }
                /// <summary>
                /// Qt cadından gelen width ve height degerleri de icin
                /// </summary>
                internal Point NoktaDonustur(int x, int y, int Width, int Height)
                {
                    // X is rescaled from the source width to this.Width. Y comes out as Height -
                    // y, counted from the bottom.
                    return new Point(OlcekX(x), (Height - 1 - y) + 1);
                    // Inside this local function Width is the method parameter, which hides the
                    // field, so x is scaled by this.Width / Width and truncated. Example: x 50,
                    // source width 200 and this.Width 640 give 160.
                    int OlcekX(int x) => (int)((double)x / Width * (this.Width + .0));
                }
                /// <summary>
                /// Returns true for an empty Hepsi. The point is not added here.
                /// </summary>
                internal bool YeniNoktaMi(Point pnt)
                {
                    // Points within 1 unit on both axes of one already stored count as duplicates.
                    for (int u = 0; u < Hepsi.Count; u++)
                        if ((Math.Abs(Hepsi[u].X - pnt.X) < 2 && Math.Abs(Hepsi[u].Y - pnt.Y) < 2))
                            return false;
                    return true;
                }
            }
            internal SayfaOzelDegist[] OzlDegis;
            internal bool ForPrint;
            internal int pagesa, PicAcikSa;
            /// <summary>
            /// Kelime scales measured word widths by Zoom divided by
            /// Viewer.Settings.viewer_Zoom_MaxVal, so Zoom is read against that maximum.
            /// </summary>
            internal float Zoom;

            /// <summary>
            /// All twelve fonts in these two lines are replaced together on each FontlariAyarla
            /// call, and Kelime.FontSec chooses among them by the word's flags.
            /// </summary>
            internal Font FontGen, FontEqu, FontEquBld, FontEquIta, FontBas1, FontBas2, FontBas3, FontBold;
            internal Font FontItalic, FontSuperScript, FontSuperScriptAra, FontLink;
            /// <summary>
            /// Set only at the end of FontlariAyarla from the font heights, so it stays zero before
            /// the first call.
            /// </summary>
            internal float LineHeightGen;
            /// <summary>
            /// Extra insets inside the margins. They narrow WriteLeft, WriteRight and so
            /// WriteWidth, but leave the vertical bounds alone.
            /// </summary>
            internal float ExtraSpaceLeft = 0, ExtraSpaceRight = 0;
            internal string IcerenBolum;
            internal DocObjDraw.WritePos EndExtraSpaceAt;
            /// <summary>
            /// Text outlines centred on the origin, rebuilt by YaziYollariniOlustur each time the
            /// fonts are made.
            /// </summary>
            internal System.Drawing.Drawing2D.GraphicsPath[] PathProgName;
            internal System.Drawing.Drawing2D.GraphicsPath PathFirmaIsim;
            internal System.Drawing.Drawing2D.GraphicsPath DemoMode;
            /// <summary>
            /// Example: mtopleft.X 50, ExtraSpaceLeft 10, mbutrght.X 545 and ExtraSpaceRight 5 give
            /// WriteLeft 60, WriteRight 540 and WriteWidth 480.
            /// </summary>
            internal float WriteLeft { get { return mtopleft.X + ExtraSpaceLeft; } }
            internal float WriteRight { get { return mbutrght.X - ExtraSpaceRight; } }
            internal float WriteWidth { get { return WriteRight - WriteLeft; } }
            internal float WriteHeight { get { return mbutrght.Y - mtopleft.Y; } }
            internal float WriteEndY { get { return mbutrght.Y; } }
            internal float WriteStartY { get { return mtopleft.Y; } }
            /// <summary>
            /// Set by the constructor. Its Settings are read by FontlariAyarla and by Kelime's
            /// width scaling.
            /// </summary>
            internal ViewerControl Viewer;
            /// <summary>
            /// Fonts, margins and paper are left unset, so they stay null or zero until paper is
            /// assigned and FontlariAyarla runs.
            /// </summary>
            internal SayfaOzellikleri(bool ForPrint, ViewerControl vcnt)
            {
                this.ForPrint = ForPrint;
                OzlDegis = DocSayfaDisplaySettings.OlusturOzelDegisiklikBoyutudakiList();

                Viewer = vcnt;
            }

            /// <summary>
            /// Graph is handed to the font factory and to YaziYollariniOlustur for measuring, so
            /// its DPI affects the results.
            /// </summary>
            internal void FontlariAyarla(DocView.Fonts Fnts, Genel.Arayuz.QuavivelGenel Quavivel,Graphics Graph)
            {
                // An explicit Sade or Detayli setting wins. Otherwise print uses Sade and screen
                // uses Detayli.
                SayfaYapiSettings sayfaYapi = Viewer.Settings.PageSet == SayfaYapiSettings.Sade ? SayfaYapiSettings.Sade :
                    Viewer.Settings.PageSet == SayfaYapiSettings.Detayli ? SayfaYapiSettings.Detayli :
                    ForPrint ? SayfaYapiSettings.Sade : SayfaYapiSettings.Detayli;

                {
                    if (this.FontGen != null) this.FontGen.Dispose();
                    this.FontGen = new Font(Fnts.FontIsim, Fnts.FontYuk);
                }
                {
                    if (this.FontEqu != null) this.FontEqu.Dispose();
                    // The three equation fonts use Cambria Math at the general size, whatever
                    // Fnts.FontIsim is.
                    this.FontEqu = new Font("Cambria Math", Fnts.FontYuk);
                }
                {
                    if (this.FontEquBld != null) this.FontEquBld.Dispose();
                    this.FontEquBld = new Font("Cambria Math", Fnts.FontYuk, FontStyle.Bold);
                }
                {
                    if (this.FontEquIta != null) this.FontEquIta.Dispose();
                    this.FontEquIta = new Font("Cambria Math", Fnts.FontYuk, FontStyle.Italic);
                }
                {
                    if (this.FontBas3 != null) this.FontBas3.Dispose();
                    this.FontBas3 = new Font(Fnts.FontIsim, Fnts.FontYuk, FontStyle.Bold);
                }
                {
                    if (this.FontBas2 != null) this.FontBas2.Dispose();
                    // Heading sizes are scaled, then rounded to the nearest whole point by adding
                    // 0.5 before truncating. Example: size 10 with a scale of 1.25 gives
                    // (int)13.0, which is 13.
                    this.FontBas2 = new Font(Fnts.FontIsim, (int)(Fnts.FontYuk * Tools2D.FontScaleBaslik2Def + 0.5f), FontStyle.Bold);
                }
                {
                    if (this.FontBas1 != null) this.FontBas1.Dispose();
                    this.FontBas1 = new Font(Fnts.FontIsim, (int)(Fnts.FontYuk * Tools2D.FontScaleBaslik1Def + 0.5f), FontStyle.Bold);
                }
                {
                    if (this.FontBold != null) this.FontBold.Dispose();
                    this.FontBold = new Font(Fnts.FontIsim, Fnts.FontYuk, FontStyle.Bold);
                }
                {
                    if (this.FontItalic != null) this.FontItalic.Dispose();
                    this.FontItalic = new Font(Fnts.FontIsim, Fnts.FontYuk, FontStyle.Italic);
                }
                {
                    if (this.FontSuperScript != null) this.FontSuperScript.Dispose();
                    // Scripts use a quarter of the general size here, and the in-between script
                    // uses half.
                    this.FontSuperScript = new Font(Fnts.FontIsim, Fnts.FontYuk / 4);
                }
                {
                    if (this.FontSuperScriptAra != null) this.FontSuperScriptAra.Dispose();
                    this.FontSuperScriptAra = new Font(Fnts.FontIsim, Fnts.FontYuk / 2);
                }
                {
                    if (this.FontLink != null) this.FontLink.Dispose();
                    this.FontLink = new Font(Fnts.FontIsim, Fnts.FontYuk, FontStyle.Underline);
                }

                // These carry a height in Y only, and X stays 0 for all five.
                PointF linGen, linEqu, linBaslik1, linBaslik2, linBaslik3;

                // Every font made above is replaced by this call, so they are released first.
                // The blocks above release what the previous call left behind.
                foreach (Font f in new Font[] { this.FontGen, this.FontBold, this.FontItalic, this.FontBas1, this.FontBas2, this.FontBas3, this.FontSuperScript, this.FontSuperScriptAra, this.FontLink, this.FontEqu, this.FontEquBld, this.FontEquIta }) f?.Dispose();
                // Receives ForPrint and Graph and assigns all twelve font fields through out
                // parameters, overwriting the ones disposed just above.
                Fnts.FontlariOlustur(Graph, this.ForPrint, out this.FontGen, out this.FontBold, out this.FontItalic, out this.FontBas1, out this.FontBas2, out this.FontBas3, out this.FontSuperScript, out this.FontSuperScriptAra, out this.FontLink, out this.FontEqu, out this.FontEquBld, out this.FontEquIta);
                           
                // Needs the fonts just made, because the paths are sized from FontGen.
                YaziYollariniOlustur(Graph);

                // GetHeight gives each font's line spacing. These heights are the only input to
                // LineHeightGen below.
                linGen = new PointF(0f, this.FontGen.GetHeight());
                linEqu = new PointF(0f, this.FontEqu.GetHeight());
                linBaslik1 = new PointF(0f, this.FontBas1.GetHeight());
                linBaslik2 = new PointF(0f, this.FontBas2.GetHeight());
                linBaslik3 = new PointF(0f, this.FontBas3.GetHeight());

                // The top-left margin is picked by page structure and, unlike the bottom-right
                // one, does not depend on paper.
                this.mtopleft.X = sayfaYapi switch{ SayfaYapiSettings.Sade =>  mtopLeftSade.X, SayfaYapiSettings.Detayli=>mtopLeftDetayli.X, _ => mtopLeftRaporlu.X };
                this.mtopleft.Y = sayfaYapi switch { SayfaYapiSettings.Sade => mtopLeftSade.Y, SayfaYapiSettings.Detayli => mtopLeftDetayli.Y, _ => mtopLeftRaporlu.Y };
                // The right and bottom margins are set from the paper size, so paper must be set
                // before this is called.
                this.mbutrght.X = this.paper.X - (sayfaYapi== SayfaYapiSettings.Sade? mbutRghtSade.X : mbutRghtDetayli.X);
                // Example: paper.Y 842 with a bottom margin of 40 gives mbutrght.Y 802, so
                // WriteHeight is 802 minus mtopleft.Y.
                this.mbutrght.Y = this.paper.Y - (sayfaYapi == SayfaYapiSettings.Sade ? mbutRghtSade.Y : mbutRghtDetayli.Y);

                //Satır aralıgını belirle. Grafiklerden belli olmak suretiyle
                {
                    // Line heights are sorted from tallest to shortest. The gap used is taken from
                    // the neighbouring heights.
                    PointF[] lin = new PointF[] { linBaslik2, linBaslik3, linBaslik1, linEqu, linGen }.OrderBy(u => u.Y).ToArray().AsEnumerable().Reverse().ToArray();
                    // Every X is 0 and OrderBy is a stable sort, so this keeps the
                    // tallest-to-shortest order and just takes the heights.
                    float[] type = lin.OrderBy(u => u.X).ToArray().Select(u => u.Y).ToArray();
                    {
                        float[] finalValue = new float[lin.Length];
                        // First pass: each slot holds its height plus the next taller one, and
                        // slot 0 holds the tallest minus the general height.
                        for (int no = 0; no < type.Length; no++)
                            finalValue[no] = type[no] + (no == 0 ? -linGen.Y : type[no - 1]);
                        int Index = 0;
                        for (; Index < type.Length; Index++)
                            if (type[Index] > 0) break;
                        // When all heights are positive, Index starts at 0 and this loop leaves it
                        // at the last slot, 4, recomputing the same sums.
                        while (lin.Length - 1 > Index)
                        {
                            finalValue[Index] = type[Index] + (Index == 0 ? -linGen.Y : type[Index - 1]);
                            Index++;
                        }
                        // Backward pass: for every slot from 1 up, this comes down to the tallest
                        // height plus the slot after it, so slot 3 becomes the tallest plus the
                        // two shortest. Example: heights 30, 24, 20, 18 and 16 give slot 4 = 34
                        // and slot 3 = 64, so LineHeightGen is 64 * 1.2 = 76.8.
                        for (int No = Math.Max(0, Index - 1); No >= 0; No--) finalValue[No] = type[No] + (No == 0 ? -linGen.Y : type[0] - type[No] + finalValue[No + 1]);
                        // Index has to be at least 1 here, or finalValue[Index - 1] throws. The
                        // larger of the two neighbours is padded by 20%.
                        LineHeightGen = Math.Max(finalValue[Index - 1], finalValue[Index]) * 1.2f;
                    }

                }

            }

            /// <summary>
            /// Needs FontGen and Graph. The company path, one path per entry of
            /// FirmaProjesi.IsimAlternatifleriKisa, and the demo text path are each disposed and
            /// rebuilt.
            /// </summary>
            internal void YaziYollariniOlustur(Graphics Graph)
            {
                if (PathFirmaIsim != null) PathFirmaIsim.Dispose();
                {
                    PathFirmaIsim = new System.Drawing.Drawing2D.GraphicsPath();
                    // MeasureString returns a SizeF. The cast turns width and height into X and Y,
                    // which are halved below to centre the text.
                    PointF pnt2 = (PointF)Graph.MeasureString("Ornek Firma", FontGen);
                    // The point size is turned into pixels with DpiY / 72, and the text is centred
                    // on the origin so it can later be drawn at any point.
                    PathFirmaIsim.AddString("Ornek Firma", FontGen.FontFamily, (int)FontGen.Style, Graph.DpiY * FontGen.Size / 72, new PointF(-pnt2.X / 2, -pnt2.Y / 2), StringFormat.GenericDefault);
                }

                {
                    // The array is created only once. Later calls dispose and rebuild each path in
                    // place.
                    if (PathProgName == null) PathProgName = new System.Drawing.Drawing2D.GraphicsPath[FirmaProjesi.IsimAlternatifleriKisa.Length];
                    PointF pnt2 = (PointF)Graph.MeasureString("Mevzuat Kütüphanesi", FontGen);
                    // Entry 0 always holds the fixed first name rather than
                    // IsimAlternatifleriKisa[0]. The other entries come from that list by index.
                    for (int No = 0; No < PathProgName.Length; No++)
                    {
                        // Old paths are disposed before being replaced. On the first call every
                        // entry is null, so this is skipped.
                        if (PathProgName[No] != null) PathProgName[No].Dispose();
                        PathProgName[No] = new System.Drawing.Drawing2D.GraphicsPath();
                        // Every entry is centred using the width of the first name, so longer
                        // alternatives come out off-centre.
                        PathProgName[No].AddString(No == 0 ? "Mevzuat Kütüphanesi" : FirmaProjesi.IsimAlternatifleriKisa[No], FontGen.FontFamily, (int)FontGen.Style, Graph.DpiY * FontGen.Size / 72, new PointF(-pnt2.X / 2, -pnt2.Y / 2), StringFormat.GenericDefault);
                    }
                }

                // Unlike the other paths, the demo text is centred on its own measured size.
                if (DemoMode != null) DemoMode.Dispose();

                DemoMode = new System.Drawing.Drawing2D.GraphicsPath();
                PointF pnt = (PointF)Graph.MeasureString(Genel.StaticStrs.DemoName, FontGen);
                DemoMode.AddString(Genel.StaticStrs.DemoName, FontGen.FontFamily, (int)FontGen.Style, Graph.DpiY * FontGen.Size / 72,
                    new PointF(-pnt.X / 2, -pnt.Y / 2), StringFormat.GenericDefault);

            }
        }
    }
}
