/*
 * Declares a WPF user control and a Windows Forms print-options dialog. The control's handlers,
 * named for its XAML elements, cover scrolling, the mouse wheel, mouse down, move and up on the
 * page image, a page-number text box, a zoom slider and print and save buttons. It holds a
 * DocView.ViewerControl and a System.Drawing bitmap and Graphics, so GDI+ types sit beside the WPF
 * view. Several flags and counters are static, so every instance of the control shares them. The
 * dialog exposes a YazdirKomut field of the nested YazdirKomutlar type, which pairs a Tip value
 * with a list of page numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Genel;

namespace nDocument
{
    /// <summary>
    /// WPFDocViewNew.xaml etkileşim mantığı
    /// </summary>
    public partial class WPFDocViewNew : System.Windows.Controls.UserControl, IDisposable
    {
        /// <summary>
        /// The getter returns true on every read and the setter discards whatever is assigned, so
        /// callers always see true.
        /// </summary>
        public bool EskiSistem { get { return true; } set { } }

        internal DocView.ViewerControl vcnt;
        internal System.Drawing.Bitmap bmp;
        System.Drawing.Graphics g;
        /// <summary>
        /// Static, so one cancel flag is shared by all instances of the control in the process.
        /// </summary>
        static bool CancelPressed = false;
        public event DocView.linkpresseddelegate LinkPressed { add { } remove { } }
        DocView.linkpresseddelegate bf;
        internal bool ScrollMouseDown;
        /// <summary>
        /// Static and initialised to true once per process; its value is common to every instance
        /// and is not reset when a new control is created.
        /// </summary>
        static bool FirstRender = true;
        /// <summary>
        /// Static like the flags above, so two controls in the same process read and write the same
        /// numbers and the same Setyaz text.
        /// </summary>
        static int SetMin, SetMax, Setilerle;
        static string Setyaz;

        public WPFDocViewNew()
        {
            // Loads the control's XAML markup and connects the named elements and handlers
            // declared there; element fields are only usable after this runs.
            InitializeComponent();
        }
        public void Dispose()
        {
        }
        internal bool AcLA(string FilePath, int Sayfa, DocBase Doc)
        {
            return true;
        }
        internal System.Drawing.Graphics GetGraphic()
        {
            return null;
        }
        private void timDurum_Tick(object sender, EventArgs e)
        {
        }
        public void RenderDocument(DocBase doc)
        {
        }
        internal void DurumAyarla(int Min, int Max)
        {
        }
        internal void LinkClick(string Url, int PageNo)
        {
        }
        private void mouseUp(object b, System.Windows.Input.MouseButtonEventArgs c)
        {
        }
        public void Test()
        {
        }
        private void WPFDocViewNew_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void ScrollHazirla()
        {
        }
        internal void ayarla()
        {
        }

        private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void DocImage_MouseWheel(object b, System.Windows.Input.MouseWheelEventArgs c)
        {
        }

        public void GotoPage(int PageNo)
        {
        }
        /// <summary>
        /// Overload taking the page as text, alongside the int overload above.
        /// </summary>
        public void GotoPage(string PageNo)
        {
        }

        private void txtPage_TextChanged(object b, System.Windows.Controls.TextChangedEventArgs c)
        {
        }

        /// <summary>
        /// Internal, so other code in the assembly can call it directly as well as through the
        /// slider's value-changed event.
        /// </summary>
        internal void trckZoom_ValueChanged(object b, RoutedPropertyChangedEventArgs<double> c)
        {
        }

        private Genel.Vec2 GetMousePoz()
        {
            return default;
        }

        private void docImage_MouseDown(object b, System.Windows.Input.MouseButtonEventArgs c)
        {
        }
        private void docImage_MouseMove(object b, System.Windows.Input.MouseEventArgs c)
        {
        }

        private void docImage_MouseUp(object b, System.Windows.Input.MouseButtonEventArgs c)
        {
        }

        private void ProgCanc_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Takes DevExpress ItemClickEventArgs, so it is wired to a DevExpress bar item, unlike the
        /// ...2_Click handlers that take plain WPF RoutedEventArgs.
        /// </summary>
        private void picYazdir_ItemClick(object b, ItemClickEventArgs c)
        {
        }

        private void picSaveUnknown2_Click(object b, RoutedEventArgs c)
        {
        }
        private void picPdf2_Click(object b, RoutedEventArgs c)
        {
        }
        private void picYazdir2_Click(object b, RoutedEventArgs c)
        {
        }

        private void vScrool_PreviewMouseDown(object b, System.Windows.Input.MouseButtonEventArgs c)
        {
        }
        private void vScrool_PreviewMouseUp(object b, System.Windows.Input.MouseButtonEventArgs c)
        {
        }

        /// <summary>
        /// Carries the control (bg) and the document (doc) as public fields, which a caller sets
        /// before Calis runs.
        /// </summary>
        private sealed class ArkaPlanIs
        {
            public WPFDocViewNew bg;
            public DocBase doc;

            public ArkaPlanIs()
            {
            }

            /// <summary>
            /// The (object, DoWorkEventArgs) signature matches DoWorkEventHandler, so it can be
            /// attached to a BackgroundWorker's DoWork event and run off the UI thread.
            /// </summary>
            internal void Calis(object s, DoWorkEventArgs args)
            {
            }
        }
    }
    public partial class YazdirmaSecenek : System.Windows.Forms.Form
    {
        internal YazdirKomutlar YazdirKomut;
        string Yazici;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radHepYaz;
        private System.Windows.Forms.RadioButton radTekYaz;
        private System.Windows.Forms.RadioButton radCiftYaz;
        private System.Windows.Forms.RadioButton radAraYaz;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Label labRange;
        private System.Windows.Forms.Button butYazdir;
        private System.Windows.Forms.Label labYazici;
        private System.Windows.Forms.Label labYazMod;
        private System.Windows.Forms.Label labNot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        public YazdirmaSecenek(int SayfaSay, string Yazici)
        {
            // The parameter shadows the field of the same name, so this. is needed to store the
            // printer name in the field.
            this.Yazici = Yazici;
        }
        private void YazdirmaSecenek_Load(object sender, EventArgs e)
        {
        }

        private static string YaziAcilTaniKontrolu(string AcilYaziTani, string DostYaziTani)
        {
            return null;
        }
        private void butYazdir_Click(object sender, EventArgs e)
        {
        }

        private void radAraYaz_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose (disposing true) and only when
            // the container exists; base.Dispose runs on every path so the Form still releases its
            // own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Yenile()
        {
        }

        internal class YazdirKomutlar
        {
            /// <summary>
            /// Declared without explicit values, these four members are numbered 0 to 3 in order,
            /// so Hepsi is also default(Tip).
            /// </summary>
            internal enum Tip
            {
                Hepsi,
                Tek,
                Cift,
                Aralik
            }
            internal Tip Komut;
            internal List<int> YazdirilicakSayfalar;
            internal YazdirKomutlar(Tip Komut)
            {
                this.Komut = Komut;
                // The page list starts empty rather than null, so callers can add to it or
                // enumerate it right after construction.
                YazdirilicakSayfalar = new List<int>();
            }
        }
    }
}
