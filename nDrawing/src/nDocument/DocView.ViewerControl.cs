/*
 * Holds the state that the DocView control's handlers share: the loaded document, three
 * SayfaOzellikleri layouts, fonts, the back buffer, the zoom table, scroll and mouse-press values,
 * and the visible pages, words, links and selection. SOzEkr supplies the top margin that page
 * scrolling uses. DocView reads and writes these fields directly. BaslikKont trims a heading name
 * and keeps its page number, which SayfaSiniriKontrol clears to -1 when it is past a given
 * maximum.
 */
using static nDocument.DocObject;
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal partial class ViewerControl
        {
            /// <summary>
            /// A shared system brush, so it must not be disposed.
            /// </summary>
            private static Brush ChangeablePagePropertyMark = Brushes.LightGreen;
            internal List<string> GizliBolumler;
            internal List<string> AcilmisGizliBolumler;
            internal Fonts FontUse;
            internal SayfaOzellikleri SOzUse;
            internal SayfaOzellikleri SOzEkr;
            internal SayfaOzellikleri SOzyazici;
            
            internal DocBase LastDoc;
            internal int IlkSayfaNo;
            internal int LastSelectStart;
            internal string DateOvrt, ProjIsmOvrt;
            internal int currpage;
            internal int PageToPrint;
            private Graphics g;
            internal int IcindekilerSayfaNo;
            internal ulong OtomatikIcindekiler;
            internal DocViewSettings.DocViewSet Settings;
            internal BufferedGraphicsContext context;
            /// <summary>
            /// DocView's mouse-up clears this buffer's Graphics and calls Render when word
            /// selection ends.
            /// </summary>
            internal BufferedGraphics grafx;
            internal int LastBufW, LastBufH;
            /// <summary>
            /// While Drawing is true, the mouse wheel and mouse press move AdditionalScrool instead
            /// of the scroll value, and Ctrl+G is ignored.
            /// </summary>
            internal bool Drawing,DrawingSkipped,FirstPaint;
            internal bool InZoomTableArrange;
            /// <summary>
            /// While set, DocView skips resize handling. Mouse-up clears it.
            /// </summary>
            internal bool OnSelectWords;
            private bool DisableDrawAll;
            internal List<int> VisiblePages;
            internal List<DocView.EkranYazi> VisibleWords, SeciliYazilar;

            internal List<DocObjDraw.LinkPosition> VisibleLinks;
            /// <summary>
            /// Each mouse-up outside word selection lowers this by one while it is above zero.
            /// </summary>
            internal int DisableMouseMoveUp;
            /// <summary>
            /// Rebuilt on every resize and kept in ascending order.
            /// </summary>
            internal float[] ZoomTable;
            /// <summary>
            /// The control's width and height at the last resize. Mouse X is scaled against
            /// ZoomFit.X.
            /// </summary>
            internal Point ZoomFit;
            internal float LastDrawPageLeft;
            internal const int SayfaScrool = 100;
            internal float AdditionalScrool, PageSpace;
            private int _zoomval;
            internal bool InTxtChange;
            /// <summary>
            /// Filled on each mouse press. MouseDownTrckZoom is the X position in paper units, and
            /// the other two are the scroll value and the client Y at that moment.
            /// </summary>
            internal int MouseDownTrckZoom, MouseDownScroolVal, MouseDownYControl;
            private int oldScrl;
            private int RenderStartTime;

            private static string SonBul = "";
            private Point AramayaBaslaNo;
            private int SonAramaTickCnt;
            internal Point MouseDownPnt;
            private YazdirmaSecenek.YazdirKomutlar YazdirKomut;
            private bool enableoutput;
            private bool demomode;
            private bool RenderinDocument;
            internal bool WorkerBusy;
            internal bool CallResizeAfterRender;

            private EventHandler CompletingDrawAll;
            /// <summary>
            /// Handlers are stored in the private CompletingDrawAll delegate.
            /// </summary>
            internal event EventHandler CompletedDrawAll { [MethodImpl(MethodImplOptions.NoInlining)] add { CompletingDrawAll += value; } [MethodImpl(MethodImplOptions.NoInlining)] remove { CompletingDrawAll -= value; } }
            // The WPF viewers this viewer works for, if any; kept as object so that the WinForms
            // viewer loads where WPF does not (Mono).
            internal object vWW;
            internal object vWWnew;
            internal DocView vWF;
            private object[] ScroolCursor;
            private class BaslikKont
            {
                /// <summary>
                /// Stops copying a heading name at a marker such as "a." or "1.".
                /// </summary>
                private const string DotPerHead = "..";
                internal string Name;
                internal int PNo;
                /// <summary>
                /// Example: "Genel b. madde" gives "Genel ", and "Bolum 1. Kisim" gives "Bolum ".
                /// Among digits only "1." stops the copy, so "Bolum 2." is copied whole. The check
                /// is not limited to the start of a word, so "Ab." stops after "A".
                /// </summary>
                internal BaslikKont(string name, int pNo, ObjType Tip)
                {
                    Name = "";
                    for (int ch = 0; ch < name.Length; ch++)
                    {
                        string s = (name[ch].ToString() + (ch + 1 < name.Length ? name[ch + 1].ToString() : "")).ToLower();
                        // Checks the lower-cased current and next character, so "A." stops the
                        // copy too.
                        if (("abc".Contains(s[0]) && s.Length > 1 && s[1] == '.') || s == "1.") break;
                        Name += name[ch];
                    }
                    PNo = pNo;
                }
                /// <summary>
                /// Max is the highest valid page, so a PNo equal to Max is kept.
                /// </summary>
                internal void SayfaSiniriKontrol(int Max)

                {
                    // Page numbers past Max are set to -1, meaning no valid target.
                    if (PNo > Max)
                        PNo = -1;
                }
            }
            #region Scrool
            internal int CiktiAlmaKontrol;
            #endregion

        }
    }
}
