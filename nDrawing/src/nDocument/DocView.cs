/*
 * Main part of the document viewer control. It holds the toolbar picture boxes, zoom trackbar and
 * scroll controls, and exposes link, document-change and render events through custom accessors.
 * It turns mouse, wheel, resize and keyboard input into changes on the shared ViewerControl vcnt.
 * Most handlers follow the same order: update vcnt's scroll, zoom or selection fields, then call
 * CizimYenile to redraw. vcnt.Drawing decides whether dragging and the wheel move AdditionalScrool
 * or the scroll value, and page navigation turns a zero-based page index into a scroll value.
 */
using static nDocument.DocObject;
using static nDocument.DocViewSettings;
using Genel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Genel.Tools2D;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        public static bool DemoModeDefault;
        private static bool CancelPressed;
        private static int SetMin;
        private static int SetMax;
        private static int Setilerle;
        private static int Sonilerle;
        private static string Setyaz;
        private static string Sonyaz;
        #region User Controls
        internal ViewerControl vcnt;
        DocView.linkpresseddelegate LinkPresseddelegate;
        DocView.changingdocumentdelegate ChnDocDlgt;
        DocView.renderdocumentprocessdelegete RndDocDlgt;
        private Point listOutSize;
        private PictureBox[] PictButtons;
        private IContainer components;
        private VScrollBar vScrool;
        private TextBox txtPage;
        private PictureBox picAyar;
        private PictureBox picYazdir;
        private PictureBox picPdf;
        private TrackBar trckZoom;
        private ListView listOut;
        private PictureBox picIndex;
        private PictureBox picPageNeg;
        private PictureBox picPagePos;
        private PictureBox picZmAll;
        private PictureBox picSaveUnknown;
        private ToolTip toolTip1;
        private PictureBox picFont;
        private PictureBox picFind;
        private Panel panDurum;
        private ProgressBar progDurum;
        private Label labBilgi;
        private TextBox labAllPage;
        private Button butIptal;

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")]
        private static extern uint GetPixel(IntPtr hdc, int nXPos, int nYPos);

        #region LinkPressed
        /// <summary>
        /// Subscribers are combined into the private LinkPresseddelegate field; the two events
        /// below store theirs the same way.
        /// </summary>
        public event linkpresseddelegate LinkPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add { LinkPresseddelegate += value; }
            [MethodImpl(MethodImplOptions.NoInlining)] remove { LinkPresseddelegate -= value; }
        }
        #endregion
        #region ChagingDocument
        public event changingdocumentdelegate ChangingDocument
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add { ChnDocDlgt += value; }
            [MethodImpl(MethodImplOptions.NoInlining)] remove { ChnDocDlgt -= value; }
        }
        #endregion

        #region RenderingDocument
        public event renderdocumentprocessdelegete RenderingDocument
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add { RndDocDlgt += value; }
            [MethodImpl(MethodImplOptions.NoInlining)] remove { RndDocDlgt -= value; }
        }
        #endregion
        /// <summary>
        /// Resolves a clicked link; sender must be an EkranYazi whose scrob is a LinkPosition. The
        /// target is the link's PageNo, unless LinkNavigation is SayfasayisiGit and TextInfo(3, …)
        /// on the clicked text part yields a non-negative int. The real page table is built on
        /// first need, the index is mapped through it and passed to Link.Actions. Any exception,
        /// such as one from a sender of another kind, ends the click silently.
        /// </summary>
        private void LinkTiklandi(object sender, EventArgs e)
        {
            try
            {
                EkranYazi Ys = sender as EkranYazi;
                {
                    int No = this.vcnt.Settings.LinkNavigation != StanderBaglantiAyar.SayfasayisiGit ? (Ys.scrob as DocView.DocObjDraw.LinkPosition).Link.PageNo :
                        (Ys.scrob as DocView.DocObjDraw.LinkPosition).Link.TextInfo(3, (Ys.scrob as DocView.DocObjDraw.LinkPosition).Link.TextParts[(Ys.scrob as DocView.DocObjDraw.LinkPosition).PartNo]) is int PNo && PNo >= 0 ? PNo : (Ys.scrob as DocView.DocObjDraw.LinkPosition).Link.PageNo;
                    if (!vcnt.LastDoc.RealPageNoTableCreated) vcnt.LastDoc.CreateRealPageNoTable();
                    (Ys.scrob as DocView.DocObjDraw.LinkPosition).Link.Actions(this.vcnt.LastDoc.RealPageNoTable[No], this);
                }
            }
            catch { }
        }

        private void DocView_Load(object a, EventArgs b) //User Control Loaded
        {
       
            
        }

        /// <summary>
        /// Rebuilds the zoom table for the new size. InZoomTableArrange is set before the early
        /// return, so it is set even while words are being selected.
        /// </summary>
        private void DocView_Resize(object sender, EventArgs e)
        { //Resize degisirken cagrılıyor ve Adapt içinde kendini tekrar çaırıyor ama Dong icinde Load() icinde cagrılıyor
            vcnt.InZoomTableArrange = true;
            if (vcnt.OnSelectWords) return;
            {
                int oldWd = this.vcnt.ZoomFit.X, oldHg = this.vcnt.ZoomFit.Y;
                // ZoomFit holds the control's current pixel size; OlcekX in Sayfa_MouseDown
                // divides by it.
                vcnt.ZoomFit = new Point((this as UserControl).Width, (this as UserControl).Height);
                // optmst returns true, so the table is rebuilt on every resize.
                if (vcnt.ZoomTable == null || optmst(oldWd, oldHg))
                {
                    if (vcnt.vScroolVal == vcnt.vScroolMax)
                        vcnt.vScroolVal = vcnt.vScroolMax;
                    // Two visible pages use the two-page zoom steps; any other count uses the
                    // single-page steps.
                    vcnt.ZoomTable = this.vcnt.VisiblePages.Count == 2 ? 
                        new float[] { TwoPageZoom2, TwoPageZoom3, TwoPageZoom4, TwoPageZoom6, TwoPageZoomWidth, TwoPageZoom8, TwoPageZoom9, TwoPageZoom10 } :
                        new float[] { ScreenZoomLow, ScreenZoom9, ScreenZoom5, ScreenZoom4, ScreenZoomWidth, ScreenZoom2, ScreenZoom3, ScreenZoom10 };
                    // Sorted ascending, so the loop below only has to trim from the front.
                    vcnt.ZoomTable = vcnt.ZoomTable.OrderBy(u => u).ToArray();
                    // Drops leading entries whose integer part is below 10, leaving the smallest
                    // usable zoom first.
                    for (; vcnt.ZoomTable.Length > 0 && (int)this.vcnt.ZoomTable[0] < 10; vcnt.ZoomTable = vcnt.ZoomTable.Length == 1 ? null : vcnt.ZoomTable.Skip(1).ToArray()) ;
                    // This step can only lower the trackbar: len is the smaller of its current
                    // Maximum and (entries − 1) × viewer_Zoom_MaxVal / ScreenZoomFit.
                    int len = Math.Min(trckZoom.Maximum, (vcnt.ZoomTable.Length - 1) * vcnt.Settings.viewer_Zoom_MaxVal / ScreenZoomFit);
                    if (trckZoom.Maximum != len)
                        trckZoom.Maximum = (int)len;
                }
                bool optmst(int oldWd, int oldHg) => true;
                // Without a document the zoom goes to its maximum; with one, it takes the value
                // computed the same way as len.
                vcnt.ZoomVal = vcnt.LastDoc == null ? vcnt.Settings.viewer_Zoom_MaxVal : (this.vcnt.ZoomTable.Length - 1) * vcnt.Settings.viewer_Zoom_MaxVal / ScreenZoomFit;

                // At maximum zoom the buffers are refreshed and drawn at once and Drawing stays
                // false. At any other zoom Drawing is set, which makes dragging and the wheel move
                // AdditionalScrool.
                vcnt.Drawing = false;
                if (vcnt.ZoomVal == vcnt.Settings.viewer_Zoom_MaxVal)
                {
                    if (trckZoom.Maximum != vcnt.Settings.viewer_Zoom_MaxVal)
                    {
                        trckZoom.Maximum = (int)vcnt.Settings.viewer_Zoom_MaxVal;
                        vcnt.ZoomVal = vcnt.Settings.viewer_Zoom_MaxVal;
                    }
                    vcnt.DrawingSkipped = false; 
                    vcnt.TamponYenile();
                    vcnt.CizimYenile();//2 sayfa icin olmayabilir. Ama dedector zaten dusuk renkli kirmizilari tanıyor
                }
                else vcnt.Drawing = true;
                if (vcnt.LastDoc != null && vcnt.ZoomVal != vcnt.Settings.viewer_Zoom_MaxVal)
                {
                    // Page spacing is divided by ScreenZoomPageSpace, truncated and kept at 0 or
                    // more. AdditionalScrool is scaled by the ratio of the zoom table entry at
                    // ZoomVal × ScreenZoomFit / viewer_Zoom_MaxVal to the entry before it, so that
                    // index must be at least 1. The current page is then shown again.
                    vcnt.PageSpace = (int)Math.Max(0, vcnt.PageSpace / ScreenZoomPageSpace);
                    vcnt.AdditionalScrool = vcnt.AdditionalScrool * vcnt.ZoomTable[vcnt.ZoomVal * ScreenZoomFit / vcnt.Settings.viewer_Zoom_MaxVal] / vcnt.ZoomTable[vcnt.ZoomVal * ScreenZoomFit / vcnt.Settings.viewer_Zoom_MaxVal - 1];
                    GotoPage(vcnt.CurrentPage1);
                }
            }

        }
        private void Serbest(object sender, EventArgs e)//Free    //Yazdirirken cagrılıyor
        {
        }
        public void RenderDocument(DocBase doc) //Farkli bir dokumana gecerken
        {
            vcnt.RenderDocument(doc);
        }
       
        /// <summary>
        /// Raises the number to Min if it is lower, stores it as the first page number and moves
        /// there. Text that is not a number becomes 0 and is raised the same way.
        /// </summary>
        private void IlkSayfayaGit(int No, int Min)
        {
            if (No < Min) No = Min;
            vcnt.IlkSayfaNo = No;
            GotoPage(No);
        }
        void IlkSayfayaGitYazi(string StrNo, int Min) => IlkSayfayaGit(int.TryParse(StrNo, out int No) ? No : 0, Min);

        private void OtomatikIcindekilerDegistir(object sender, EventArgs e)
        {
            // XOR toggles the bits GenelOto returns, so a second call restores the previous value.
            vcnt.OtomatikIcindekiler ^= GenelOto<ulong>();
            vcnt.CizimYenile();
        }

        private void Sayfa_MouseDown(object sender, MouseEventArgs e)
        {
            // In Drawing mode the drag distance since the last press is added to AdditionalScrool
            // before the new press data is stored.
            if (vcnt.Drawing) { vcnt.AdditionalScrool += e.Y - vcnt.MouseDownPnt.Y; vcnt.CizimYenile(); }
            {
                // Maps a control X to paper units: with a control 800 wide and paper 2100 wide, x
                // 400 gives 1050. WpfDoc is used when LastDoc is null.
                int OlcekX(int x) => (int)((double)x / vcnt.ZoomFit.X * (vcnt.LastDoc ?? vcnt.WpfDoc).PaperDimension.X);
                vcnt.MouseDownTrckZoom = OlcekX(e.Location.X);
            }
            // Records the scroll value, the pointer position and an empty selection for the drag
            // that follows; the pointer position comes from MousePosition, not from e.
            vcnt.MouseDownScroolVal = vcnt.vScroolVal;
            Point pnt = this.PointToClient(MousePosition);
            vcnt.MouseDownYControl = pnt.Y;
            vcnt.MouseDownPnt = pnt;
            vcnt.SeciliYazilar.Clear();
        }
        private void Sayfa_MouseUp(object sender, MouseEventArgs e)
        {
            // Selected words go to the clipboard in reading order, sorted by top edge then left
            // edge and joined by spaces.
            if (vcnt.SeciliYazilar.Count > 0) Clipboard.SetText(string.Join(" ", vcnt.SeciliYazilar.OrderBy(u => u.y1).ThenBy(u => u.x1).Select(u => u.yaz)));

            // Ending a selection clears the back buffer to the workspace color and redraws;
            // otherwise a pending DisableMouseMoveUp count is reduced by one.
            if (vcnt.OnSelectWords)
            {
                vcnt.OnSelectWords = false;
                vcnt.grafx.Graphics.Clear(SystemColors.AppWorkspace);
                vcnt.grafx.Render(); vcnt.CizimYenile();
            }
            else if (vcnt.DisableMouseMoveUp > 0)
            {
                vcnt.DisableMouseMoveUp--;
            }
        }
        private void Sayfa_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void vScrool_Scroll(object sender, ScrollEventArgs e) { }
        /// <summary>
        /// Lays the buttons out right to left, 32 pixels apart, starting from Width − 16: on an
        /// 800-wide control picIndex sits at 784 and picPageNeg at 752. Buton_MouseDown and
        /// Buton_MouseUp reverse this formula to find a button's slot.
        /// </summary>
        private void ButonlariYerlestir(object sender, EventArgs e)
        {
            panDurum.Parent = this;
            int i = 0;
            PictButtons = new PictureBox[] { picIndex, picPageNeg, picPagePos, picFind, picZmAll, picYazdir, picPdf, picAyar, picFont, picSaveUnknown };

            foreach (PictureBox P in PictButtons)
            {
                P.Left = Width - 16 - i * 32; i++;
                P.Visible = true;
            }
            trckZoom.Left = Width - 134;
        }
        private void Buton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PictureBox pc = sender as PictureBox;
                int Mid = Width - 16;
                // (Width − 16 − Left) / 32 recovers the slot index. The press only counts if that
                // slot holds the sender, meaning the layout still matches the width. The pressed
                // button drops 8 pixels and the others drop 68.
                int no = (Mid - pc.Left) / 32;
                PictureBox Pbx = PictButtons[no];
                if (Pbx == pc)
                {
                    foreach (PictureBox u in PictButtons)
                        u.Location = u == pc ? new Point(pc.Left, pc.Top + 8) : u.Location = new Point(u.Left, u.Top + 8 + 64 - 4);
                }
            }
        }

        private void Buton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PictureBox pc = sender as PictureBox;
                int Mid = Width - 16;
                int no = (Mid - pc.Left) / 32;
                PictureBox Pbx = PictButtons[no];
                if (Pbx == pc)
                {
                    // Exactly reverses the MouseDown offsets, so each press and release pair
                    // leaves the buttons where they started.
                    foreach (PictureBox u in PictButtons)
                        u.Location = u == pc ? new Point(pc.Left, pc.Top - 8) : u.Location = new Point(u.Left, u.Top - 8 - 64 + 4);
                }
            }
        }

        /// <summary>
        /// For documents under 20 pages that have an index page, raises OtomatikIcindekiler to the
        /// page count and redraws, but only when the value was lower.
        /// </summary>
        internal void IcindekilerKontrol(object sender, EventArgs e)
        {
            if (vcnt.LastDoc != null)
                if (vcnt.LastDoc.PageCount < 20 && vcnt.OtomatikIcindekiler < (ulong)vcnt.LastDoc.PageCount && vcnt.LastDoc.DocumentIndexPage >= 0)
                { vcnt.OtomatikIcindekiler = (ulong)vcnt.LastDoc.PageCount; vcnt.CizimYenile(); }
        }
        private void Komut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts 0 ≤ PageNo &lt; PageCount, or any non-negative number for a one-page document.
        /// The scroll value is mtopleft.Y × PageCountReferance / PageCount × PageNo plus
        /// AdditionalScrool: with 1000, 10, 10 pages and page 3 it is 3000.
        /// </summary>
        public void GotoPage(int PageNo)
        {
            if ((vcnt.LastDoc != null) && (PageNo >= 0 && (PageNo < vcnt.LastDoc.PageCount || vcnt.LastDoc.PageCount == 1)))
            {
                vcnt.vScroolVal = (int)(vcnt.SOzEkr.mtopleft.Y * vcnt.LastDoc.PageCountReferance / (vcnt.LastDoc.PageCount <= 1 ? 1 : vcnt.LastDoc.PageCount) * PageNo + (int)vcnt.AdditionalScrool);
                vcnt.CizimYenile();
            }
        }


        /// <summary>
        /// Takes a one-based page number as text. The box shows the text even when it is not a
        /// number, and in that case the view does not move.
        /// </summary>
        public void GotoPage(string PageNo)
        {
            txtPage.Text = PageNo;
            if (int.TryParse(PageNo, out int No)) GotoPage(No - 1);
        }
        private void Sayfa_MouseClick(object sender, MouseEventArgs e)
        {
        }

        internal void ImleciBasaAl()
        {
            Debug.WriteLine("CursorAtTop");
            vcnt.vScroolVal = vcnt.vScroolMin;
            vcnt.CizimYenile();
            vcnt.CurrentPage1 = 0;
        }
        /// <summary>
        /// In Drawing mode the wheel moves AdditionalScrool by Delta. Otherwise, when the control
        /// has focus and no text change is running, the scroll value moves by ten times Delta, so
        /// one 120 notch up scrolls back 1200 units.
        /// </summary>
        private void Sayfa_MouseWheel(object sender, MouseEventArgs e)
        {
            if (vcnt.Drawing) { vcnt.AdditionalScrool -= e.Delta; vcnt.CizimYenile(); }
            else if (!vcnt.InTxtChange && this.Focused) { vcnt.vScroolVal -= e.Delta * 10; vcnt.CizimYenile(); }
        }

        private void BaslikOlustur_Click(object sender, EventArgs e)
        {
        }

        private void DocView_KeyDown(object sender, KeyEventArgs e)
        {
            ShortcutPress(e.KeyCode, e.Modifiers);
        }

        /// <summary>
        /// Only Ctrl+G is handled, and only outside Drawing mode. The first press fills the page
        /// box with the one-based current page and selects it; a second press while the box has
        /// focus goes to the typed page and selects the text again.
        /// </summary>
        public void ShortcutPress(Keys KeyCode, Keys Modifiers)
        {
            switch (KeyCode | Modifiers)
            {
                case Keys.G | Keys.Control:
                    if (this.vcnt.Drawing == false)
                    {
                        if (txtPage.Focused)
                        {
                            GotoPage(txtPage.Text);
                            txtPage.Select();
                            txtPage.SelectAll();

                        }
                        else
                        {
                            txtPage.Text = (vcnt.CurrentPage1 + 1).ToString();
                            txtPage.Select();
                            txtPage.SelectAll();
                        }
                    }
                    break;
                default: break;
            }
        }

        private void DocView_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
