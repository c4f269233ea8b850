using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Genel;
using static nDocument.DocObject;

namespace nDocument
{
    /// <summary>
    /// How much a page shows around its text: plain, detailed (with the header lines) or as a
    /// report.
    /// </summary>
    public enum SayfaYapiSettings
    {
        Otomatik = 0,
        Sade = 1,
        Detayli = 2,
        Raporlu = 3,
    }

    /// <summary>
    /// Where a link of the document takes the viewer: to the page its object lies on, or to the
    /// page number written in its text.
    /// </summary>
    public enum StanderBaglantiAyar
    {
        NesneyeGit = 0,
        SayfasayisiGit = 1,
    }

    public partial class DocViewSettings
    {
        public partial class DocViewSet
        {
            public StanderBaglantiAyar LinkNavigation = StanderBaglantiAyar.NesneyeGit;
            public SayfaYapiSettings PageSet = SayfaYapiSettings.Otomatik;
            /// <summary>
            /// Largest value of the zoom slider: the zoom that fits the page width.
            /// </summary>
            public int viewer_Zoom_MaxVal = 100;
        }
    }

    /// <summary>
    /// Sizes of the page-property marks the viewer draws.
    /// </summary>
    internal static class DocSayfaDisplaySettings
    {
        internal static DocView.SayfaOzellikleri.SayfaOzelDegist[] OlusturOzelDegisiklikBoyutudakiList()
        {
            return new[]
            {
                new DocView.SayfaOzellikleri.SayfaOzelDegist("Kenar") { Width = 16, Height = 16 },
                new DocView.SayfaOzellikleri.SayfaOzelDegist("Baslik") { Width = 16, Height = 16 },
            };
        }
    }

    /// <summary>
    /// Names of the programs of the firm, short forms; the first is the library's own name.
    /// </summary>
    internal static class FirmaProjesi
    {
        internal static readonly string[] IsimAlternatifleriKisa = { "Mevzuat Kütüphanesi", "Kesit Hesap", "Yapı Çizim" };
    }

    public partial class DocView : DocObject.ViewerObj
    {
        // Zoom steps of the screen (one page and two pages side by side), in percent of the
        // page width; ScreenZoomFit is the number of steps.
        internal const float ScreenZoomLow = 25, ScreenZoom9 = 40, ScreenZoom5 = 50, ScreenZoom4 = 65, ScreenZoomWidth = 80, ScreenZoom2 = 100, ScreenZoom3 = 125, ScreenZoom10 = 150;
        internal const float TwoPageZoom2 = 20, TwoPageZoom3 = 30, TwoPageZoom4 = 40, TwoPageZoom6 = 50, TwoPageZoomWidth = 60, TwoPageZoom8 = 75, TwoPageZoom9 = 90, TwoPageZoom10 = 110;
        internal const int ScreenZoomFit = 8;
        /// <summary>
        /// Gap between pages is divided by this on zooming.
        /// </summary>
        internal const float ScreenZoomPageSpace = 2;
        /// <summary>
        /// Default font height at zoom step 3, in hundredths of a point at 96 dpi.
        /// </summary>
        internal const float FontDefaultYukAtZoom3 = 1000;
        // Margins of the page layouts: top-left corner and the distance from the bottom-right.
        internal static readonly PointF mtopLeftSade = new PointF(40, 40), mtopLeftDetayli = new PointF(60, 80), mtopLeftRaporlu = new PointF(70, 100);
        internal static readonly PointF mbutRghtSade = new PointF(40, 40), mbutRghtDetayli = new PointF(60, 80);

        /// <summary>
        /// All bits set; toggling a set of flags with it switches every flag.
        /// </summary>
        static T GenelOto<T>() => (T)(object)ulong.MaxValue;

        public DocView()
        {
            components = new System.ComponentModel.Container();
            vScrool = new VScrollBar() { Dock = DockStyle.Right };
            txtPage = new TextBox() { Width = 40, Top = 4 };
            labAllPage = new TextBox() { Width = 40, Top = 4, ReadOnly = true };
            trckZoom = new TrackBar() { Width = 100, Top = 4, Minimum = 1, Maximum = 10 };
            listOut = new ListView() { Visible = false };
            picAyar = new PictureBox(); picYazdir = new PictureBox(); picPdf = new PictureBox(); picIndex = new PictureBox();
            picPageNeg = new PictureBox(); picPagePos = new PictureBox(); picZmAll = new PictureBox(); picSaveUnknown = new PictureBox();
            picFont = new PictureBox(); picFind = new PictureBox();
            foreach (PictureBox p in new[] { picIndex, picPageNeg, picPagePos, picFind, picZmAll, picYazdir, picPdf, picAyar, picFont, picSaveUnknown })
            {
                p.Size = new Size(24, 24);
                p.Top = 4;
                p.MouseDown += Buton_MouseDown;
                p.MouseUp += Buton_MouseUp;
                Controls.Add(p);
            }
            toolTip1 = new ToolTip(components);
            panDurum = new Panel() { Visible = false, Size = new Size(220, 60) };
            progDurum = new ProgressBar() { Width = 200, Top = 4 };
            labBilgi = new Label() { Top = 24, Width = 200 };
            butIptal = new Button() { Top = 24, Left = 140, Text = "İptal" };
            panDurum.Controls.AddRange(new Control[] { progDurum, labBilgi, butIptal });
            Controls.AddRange(new Control[] { vScrool, txtPage, labAllPage, trckZoom, listOut, panDurum });
            vcnt = new ViewerControl(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Load += DocView_Load;
            Resize += DocView_Resize;
            Resize += ButonlariYerlestir;
            KeyDown += DocView_KeyDown;
            MouseDown += Sayfa_MouseDown;
            MouseUp += Sayfa_MouseUp;
            MouseWheel += Sayfa_MouseWheel;
            vScrool.Scroll += (s, e) => { vcnt.vScroolVal = e.NewValue; vcnt.CizimYenile(); };
            Disposed += DocView_Disposed;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            vcnt.CizimYenile(e.Graphics);
        }

        void DocObject.ViewerObj.GotoPage(int PageNo, string Info) => GotoPage(PageNo);

        /// <summary>
        /// The page shown at the top of the viewer (from 0).
        /// </summary>
        public int CurrentPage => vcnt.CurrentPage1;
        /// <summary>
        /// The laid out objects of the shown document.
        /// </summary>
        internal List<DocObjDraw.Position> Positions => vcnt.Layout.ScrObjPos;

        internal partial class SayfaOzellikleri
        {
            /// <summary>
            /// Normal and special-symbol fonts of the last layout; the equation texts scale them.
            /// </summary>
            internal static Font TextSizeFontUse = new Font(FontFamily.GenericSansSerif, 10);
            internal static Font TextSizeFontUseSpec = new Font(FontFamily.GenericSerif, 10);
            internal Font BaseHeadSize => FontBas1 ?? TextSizeFontUse;

            internal struct SymbolSize
            {
                internal float Size;
                internal PointF Origin;
            }
            /// <summary>
            /// The height of the character in the font of its range, and where it sits; the range
            /// is written into Range.
            /// </summary>
            internal SymbolSize SymbolFind(char c, ref UnicodeRange Range)
            {
                Range = UnicodeString.Of(c);
                Font f = Range == UnicodeRange.Basic ? (FontGen ?? TextSizeFontUse) : (FontEqu ?? TextSizeFontUseSpec);
                float size = f.GetHeight();
                return new SymbolSize { Size = size, Origin = new PointF(0, Range == UnicodeRange.Aralik0 ? -size / 3 : 0) };
            }
        }

        internal partial class DocObjDraw
        {
            internal DocObjDraw()
            {
                ScrObjPos = new List<Position>();
            }

            internal partial class SpcTxtPosition
            {
                internal SpcTxtPosition(string text, float x, float y, int page, SpecialCase spec)
                    : base(text, x, y, page)
                {
                    this.spec = spec;
                }
            }
        }

        internal partial class ViewerControl
        {
            /// <summary>
            /// Scroll position and range, in page pixels of the current zoom.
            /// </summary>
            internal int vScroolVal, vScroolMin, vScroolMax;
            internal int ZoomVal
            {
                get => _zoomval;
                set => _zoomval = value;
            }
            /// <summary>
            /// The page at the top of the view (from 0).
            /// </summary>
            internal int CurrentPage1
            {
                get => currpage;
                set => currpage = value;
            }
            /// <summary>
            /// The positions of the document's objects on its pages.
            /// </summary>
            internal DocObjDraw Layout = new DocObjDraw();

            internal ViewerControl(DocView vWF)
            {
                this.vWF = vWF;
                Settings = new DocViewSettings.DocViewSet();
                FontUse = new Fonts();
                VisiblePages = new List<int> { 0 };
                VisibleWords = new List<EkranYazi>();
                SeciliYazilar = new List<EkranYazi>();
                VisibleLinks = new List<DocObjDraw.LinkPosition>();
                GizliBolumler = new List<string>();
                AcilmisGizliBolumler = new List<string>();
                context = BufferedGraphicsManager.Current;
                _zoomval = Settings.viewer_Zoom_MaxVal;
                PageSpace = 20;
            }

            /// <summary>
            /// Lays the document out on pages and shows its first page.
            /// </summary>
            internal void RenderDocument(DocBase doc)
            {
                LastDoc = doc;
                RenderinDocument = true;
                SOzEkr = new SayfaOzellikleri(false, this) { paper = doc.PaperDimension, Zoom = Settings.viewer_Zoom_MaxVal };
                using (Bitmap b = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(b))
                {
                    SOzEkr.FontlariAyarla(FontUse, new Quavivel(vWF), g);
                    SayfaOzellikleri.TextSizeFontUse = SOzEkr.FontGen;
                    SayfaOzellikleri.TextSizeFontUseSpec = SOzEkr.FontEqu;
                    Layout = Yerlestir(doc, SOzEkr, g);
                }
                SOzUse = SOzEkr;
                doc.PageCount = doc.PageCountReferance = Layout.Pages.X;
                vScroolVal = vScroolMin = 0;
                currpage = 0;
                RenderinDocument = false;
                CizimYenile();
            }

            /// <summary>
            /// The positions of the document's texts, headings, tables, rules and pictures, page
            /// after page: lines are broken at the text width and a page ends at its lower margin.
            /// </summary>
            internal static DocObjDraw Yerlestir(DocBase doc, SayfaOzellikleri s, Graphics g)
            {
                DocObjDraw d = new DocObjDraw();
                int page = 0;
                float y = s.WriteStartY;
                float lh = s.LineHeightGen > 0 ? s.LineHeightGen : s.FontGen.GetHeight(g);
                void Yer(float h)
                {
                    if (y + h > s.WriteEndY && y > s.WriteStartY) { page++; y = s.WriteStartY; }
                }
                void Satirlar(string text, Font f, DocObjDraw.SpcTxtPosition.SpecialCase spec)
                {
                    foreach (string para in (text ?? "").Split('\n'))
                    {
                        string line = "";
                        foreach (string w in para.Split(' '))
                        {
                            string t = line.Length == 0 ? w : line + " " + w;
                            if (line.Length > 0 && g.MeasureString(t, f).Width > s.WriteWidth)
                            {
                                Yer(lh);
                                d.ScrObjPos.Add(spec == 0 ? new DocObjDraw.TxtPosition(line, s.WriteLeft, y, page) : new DocObjDraw.SpcTxtPosition(line, s.WriteLeft, y, page, spec));
                                y += f.GetHeight(g);
                                line = w;
                            }
                            else line = t;
                        }
                        Yer(lh);
                        d.ScrObjPos.Add(spec == 0 ? new DocObjDraw.TxtPosition(line, s.WriteLeft, y, page) : new DocObjDraw.SpcTxtPosition(line, s.WriteLeft, y, page, spec));
                        y += f.GetHeight(g);
                    }
                }
                foreach (DocObject o in doc.Objs)
                {
                    switch (o.ot)
                    {
                        case ObjType.Text:
                        case ObjType.Isaret:
                            Satirlar(o.o as string, s.FontGen, 0);
                            break;
                        case ObjType.Header:
                        case ObjType.Heading:
                        case ObjType.Heading1:
                        case ObjType.Heading2:
                        case ObjType.Heading3:
                        case ObjType.Heading4:
                            {
                                Heading h = o.o as Heading;
                                int no = h?.HeadNo ?? 1;
                                var spec = no <= 1 ? DocObjDraw.SpcTxtPosition.SpecialCase.Baslik1 : no == 2 ? DocObjDraw.SpcTxtPosition.SpecialCase.Baslik2 : DocObjDraw.SpcTxtPosition.SpecialCase.Baslik3;
                                y += lh / 2;
                                Satirlar(h?.Name ?? o.o as string, no <= 1 ? s.FontBas1 : no == 2 ? s.FontBas2 : s.FontBas3, spec);
                                break;
                            }
                        case ObjType.Table:
                            {
                                Table t = (Table)o.o;
                                List<string[]> rows = t.Hepsi();
                                int cols = Math.Max(1, rows.Select(r => r.Length).DefaultIfEmpty(1).Max());
                                float cw = s.WriteWidth / cols;
                                for (int r = 0; r < rows.Count; r++)
                                {
                                    Yer(lh);
                                    for (int c = 0; c < rows[r].Length; c++)
                                    {
                                        string cell = rows[r][c] ?? "";
                                        float x = s.WriteLeft + c * cw;
                                        d.ScrObjPos.Add(r < t.Baslik.Count ? new DocObjDraw.SpcTxtPosition(cell, x, y, page, DocObjDraw.SpcTxtPosition.SpecialCase.Bold) : (DocObjDraw.Position)new DocObjDraw.TxtPosition(cell, x, y, page));
                                    }
                                    y += lh;
                                    if (r == t.Baslik.Count - 1) d.ScrObjPos.Add(new DocObjDraw.LinePosition(s.WriteLeft, y, s.WriteRight, y, page));
                                }
                                y += lh / 2;
                                break;
                            }
                        case ObjType.HorizRul:
                            Yer(lh);
                            d.ScrObjPos.Add(new DocObjDraw.LinePosition(s.WriteLeft, y + lh / 2, s.WriteRight, y + lh / 2, page));
                            y += lh;
                            break;
                        case ObjType.NewLine:
                            y += lh;
                            break;
                        case ObjType.NewPage:
                            page++;
                            y = s.WriteStartY;
                            break;
                        case ObjType.Picture:
                            if (o.o is PictInfo pi && pi.Bitmap != null)
                            {
                                float w = Math.Min(s.WriteWidth, pi.Bitmap.Width * Math.Max(pi.SizeMultip, 0.01f)), h = w * pi.Bitmap.Height / pi.Bitmap.Width;
                                Yer(h);
                                d.ScrObjPos.Add(new DocObjDraw.PctPosition(pi.Bitmap, s.WriteLeft, y, w, page));
                                y += h;
                            }
                            break;
                    }
                }
                d.Pages = new System.Drawing.Point(page + 1, 1);
                return d;
            }

            /// <summary>
            /// The document of the WPF viewer this viewer works for.
            /// </summary>
            internal DocBase WpfDoc => (vWW as WPFDocViewNew)?.doc;

            /// <summary>
            /// Makes the drawing buffer the size of the viewer again.
            /// </summary>
            internal void TamponYenile()
            {
                grafx?.Dispose();
                grafx = null;
                LastBufW = Math.Max(1, vWF.ClientSize.Width);
                LastBufH = Math.Max(1, vWF.ClientSize.Height);
            }

            internal void CizimYenile()
            {
                if (vWF == null || vWF.IsDisposed) return;
                vWF.Invalidate();
            }

            /// <summary>
            /// Scale from page to screen pixels: the page width fits the viewer at the largest
            /// zoom value.
            /// </summary>
            internal float Olcek(float Width) => LastDoc == null ? 1 : (Width - 20) / LastDoc.PaperDimension.X * ZoomVal / Settings.viewer_Zoom_MaxVal;

            /// <summary>
            /// Draws the pages in view, from the scroll position on, onto g.
            /// </summary>
            internal void CizimYenile(Graphics g)
            {
                g.Clear(SystemColors.AppWorkspace);
                if (LastDoc == null || SOzEkr == null) return;
                float sc = Olcek(vWF.ClientSize.Width);
                float pageH = LastDoc.PaperDimension.Y * sc + PageSpace;
                vScroolMax = (int)Math.Max(0, pageH * LastDoc.PageCount - vWF.ClientSize.Height);
                vScroolVal = Math.Max(vScroolMin, Math.Min(vScroolVal, vScroolMax));
                currpage = (int)(vScroolVal / pageH);
                VisiblePages = new List<int>();
                for (int p = currpage; p < LastDoc.PageCount && p * pageH - vScroolVal < vWF.ClientSize.Height; p++) VisiblePages.Add(p);
                var state = g.Save();
                foreach (int p in VisiblePages)
                {
                    g.Restore(state);
                    state = g.Save();
                    g.TranslateTransform(10, p * pageH - vScroolVal);
                    g.ScaleTransform(sc, sc);
                    g.FillRectangle(Brushes.White, 0, 0, LastDoc.PaperDimension.X, LastDoc.PaperDimension.Y);
                    foreach (DocObjDraw.Position pos in Layout.ScrObjPos.Where(q => q.PageNo == p)) Ciz(g, pos);
                }
                g.Restore(state);
            }

            void Ciz(Graphics g, DocObjDraw.Position pos)
            {
                switch (pos)
                {
                    case DocObjDraw.SpcTxtPosition sp:
                        Font f = sp.spec.HasFlag(DocObjDraw.SpcTxtPosition.SpecialCase.Baslik1) ? SOzEkr.FontBas1 : sp.spec.HasFlag(DocObjDraw.SpcTxtPosition.SpecialCase.Baslik2) ? SOzEkr.FontBas2 : sp.spec.HasFlag(DocObjDraw.SpcTxtPosition.SpecialCase.Baslik3) ? SOzEkr.FontBas3 : SOzEkr.FontBold;
                        g.DrawString(sp.txt, f, Brushes.Black, sp.loc);
                        break;
                    case DocObjDraw.TxtPosition tp:
                        g.DrawString(tp.txt, SOzEkr.FontGen, Brushes.Black, tp.loc);
                        break;
                    case DocObjDraw.LinePosition lp:
                        g.DrawLine(Pens.Black, lp.loc, lp.loc2);
                        break;
                    case DocObjDraw.PctPosition pp:
                        g.DrawImage(pp.pic, pp.loc.X, pp.loc.Y, pp.pic.Width * pp.Stretch, pp.pic.Height * pp.Stretch);
                        break;
                    case DocObjDraw.VectorPosition vp:
                        vp.ToGraphics(g, 0, 0);
                        break;
                }
            }
        }
    }

    public partial class DocObject
    {
        public partial class LinkInfo
        {
            /// <summary>
            /// The page of the document the link leads to.
            /// </summary>
            public int PageNo;
            /// <summary>
            /// The parts of the link's text (one per table cell).
            /// </summary>
            public string[] TextParts => LinkText;

            /// <summary>
            /// Information read from a part of the link text: with Kind 3 the page number written
            /// in it (from 1; -1 when it holds none), else the part itself.
            /// </summary>
            public object TextInfo(int Kind, string Part)
            {
                if (Kind != 3) return Part;
                string digits = new string((Part ?? "").Where(char.IsDigit).ToArray());
                return int.TryParse(digits, out int n) ? n - 1 : -1;
            }

            /// <summary>
            /// Runs the link: its own command where it has one, else the viewer goes to the page.
            /// </summary>
            public void Actions(int RealPageNo, object Viewer)
            {
                if (AutoRun != null) AutoRun.RunCommand(this, RealPageNo, null, Viewer, null);
                else (Viewer as ViewerObj)?.GotoPage(RealPageNo, Name);
            }
        }
    }

    public partial class WPFDocViewNew
    {
        /// <summary>
        /// The document shown.
        /// </summary>
        internal DocBase doc;
    }
}
