/*
 * A dialog that shows and edits the drawing options held in a CizimOps: the sheet name and size,
 * the axis, section and plan scales, the smallest text height and three flags, two of which are
 * static settings of KullaniciOpsiyon. The constructor that takes the options builds the controls
 * in code and fills them from Ops.KullOps through FormDoldur. On load it draws a sample of each
 * standard line type on drawCizKal. OK checks the text boxes with CheckOps, then FormOzAl writes
 * them into both KullOps and the matching fields of Ops before the form closes. The defaults
 * button replaces KullOps and refills the form.
 */
using System;
using System.Linq;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using ZENTEZO.Structures.Connections;
using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using System.ComponentModel;
using Point = System.Drawing.Point;

using System.Runtime.CompilerServices;

namespace YapiCizim
{
    public partial class CizimOzellikForm : Form
    {
        int[] CadColors;
        Linetype[] CadLineTypes;
        Point PickColorCell;
        int PickColorSat;
        int PickColorSut;
        int butColLeft;
        int SelectLineTypeRowHeight;
        private Label LabKatmRenk;
        private CheckBox chkLayerRenkCizKal;

        private IContainer components;
        private GroupBox groupBox1;
        private TextBox txtPafIsim;
        private Label label8;
        private TextBox txtDrawFont;
        private Label label7;
        private TextBox txtPafY;
        private Label label5;
        private TextBox txtPafX;
        private Label label4;
        private TextBox txtOlcekKesit;
        private Label label2;
        private TextBox txtOlcekEksen;
        private Label label1;
        private Button butCanc;
        private Button butOK;
        private GroupBox groupBox2;
        private RadioButton radOtoYazBoy;
        private RadioButton radioEksCarpYazBoy;
        private TextBox txtYazYukAbs;
        private TextBox txtYazYukEksCarp;
        private RadioButton radAbsYazBoy;
        private Button butSifir;
        private Panel panel1;
        private GroupBox groupBox3;
        private RadioButton radOlcekOzel;
        private RadioButton radOlcekOto;
        private Button butYazTipSec;
        private Label label3;
        private TextBox txtOlcekPlan;
        private Label label6;
        private ComboBox cmbYaziSikis;
        private ComboBox cmbPaf;
        private Label label9;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private CheckBox ProfilKesmeIsaretiKirikli;
        private CheckBox chkPafCizPar;
        private CheckBox chkYatKol;
        private CheckBox chkHarita;
        private CheckBox chkPaftaOptim;
        private Panel panel2;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox7;
        private RadioButton chkBenzCiz;
        private RadioButton chkBenzSonPaf;
        private RadioButton chkBenzCizME;
        private RadioButton chkBlokYapma;
        private RadioButton chkBlokYap;
        private RadioButton chkProfKisaltma;
        private RadioButton chkProfKisalt;
        private RadioButton chkBenzYeniPaf;
        private CheckBox CizgiTemizle;
        private GroupBox groupBox8;
        private RadioButton radArkaCizVar;
        private RadioButton radArkaCizYok;
        private TextBox txtMinUzun;
        private Label label11;
        private Label label10;
        private CheckBox GenelCizimdeLevhaIsmi;
        private CheckBox SureklCizAyriLayer;
        private CheckBox MultiThread;
        private CheckBox chkGosterimOku;
        private CheckBox RoundToHalfMMOpt;
        private TextBox txtGerIzdTol;
        private Label label12;
        private CheckBox chkOpengl15;
        private CheckBox PlandaKesimUret;
        private CheckBox Copy2WW;
        private TextBox CizimKotu;
        private Label label13;
        private DrawingCtl drawCizKal;

        /// <summary>
        /// The options the form shows and, on OK, changes.
        /// </summary>
        CizimOps Ops;

        /// <summary>
        /// Leaves Ops unset and does not call FormDoldur, so the controls start empty.
        /// </summary>
        public CizimOzellikForm()
        {
            InitializeComponent();
        }

        public CizimOzellikForm(CizimOps CizOz)
        {
            // Ops is set first because FormDoldur reads Ops.KullOps, and FormDoldur runs after
            // InitializeComponent because it writes into the controls that InitializeComponent
            // creates.
            Ops = CizOz;
            InitializeComponent();
            FormDoldur();
        }

        private void CizimOzellikleri_Load(object sender, EventArgs e)
        {
            CizgiTipGoster(drawCizKal);
        }

        /// <summary>
        /// Builds a separate entity collection, adds an L-shaped pair of lines for each standard
        /// line type, then paints those lines directly on the control's Graphics with each line's
        /// own pen.
        /// </summary>
        private void CizgiTipGoster(DrawingCtl drawCizKal)
        {
            var lay = new Layer(new Layers());

            AllEntityCollections d = new AllEntityCollections(new DrawingFormats());

            // The entity index is recorded before adding, so only the entities created here are
            // drawn on the control.
            int Basi = d.Entities.Count;

            float x = 0;
            const float y = 0, w = 5, h = 3;

            foreach (Linetype lt in StandartLineTypes)
            {
                // The line type is set on each line, so the sample shows that type whatever the
                // layer holds.
                foreach (Line l in new[] { d.AddLine(x, y, x + w, y), d.AddLine(x + w, y, x + w, y - h) })
                {
                    l.Layer = lay;
                    l.Linetype = lt;
                }

                // Each sample is 5 wide and is followed by a gap of 5, so after the seven types x
                // is 70, which is the total width used for scaling.
                x += 2 * w;
            }

            // The samples fitted to the control (a unit no smaller than 0.01 pixel), y upwards,
            // with half a sample's height of margin.
            drawCizKal.Visible = true;
            drawCizKal.Cls();
            // The samples are painted only when the control has a Graphics object.
            if (drawCizKal.g == null) return;
            // On the 380 by 60 control, this gives min(380/70 ≈ 5.43, 60/6 = 10) = 5.43 pixels per
            // unit, so the width is the limiting dimension.
            float olc = Math.Max(0.01f, Math.Min(drawCizKal.Width / x, drawCizKal.Height / (2 * h)));
            drawCizKal.g.Clear(Color.White);
            // Y is turned downward around h/2: the top line at y 0 lands at 1.5 units and the
            // leg's end at y −3 lands at 4.5 units, inside the 6 units that are fitted.
            foreach (Line l in d.Entities.Skip(Basi).OfType<Line>())
                drawCizKal.g.DrawLine(l.DrawPen, (float)l.X1 * olc, (float)(h / 2 - l.Y1) * olc, (float)l.X2 * olc, (float)(h / 2 - l.Y2) * olc);
            drawCizKal.Refresh();
        }

        /// <summary>
        /// The line types the drawings draw with a pen of their own.
        /// </summary>
        static readonly Linetype[] StandartLineTypes = { Linetype.PenSolid, Linetype.PenDash, Linetype.PenDot, Linetype.PenDashDot, Linetype.PenDashDotDot, Linetype.LineCENTER, Linetype.LineHIDDEN };



        private void drawCizKal_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void lab_Click(object sender, EventArgs e)
        {
        }

        private void butCol_Click(object sender, EventArgs e)
        {
        }

        private void cmbCizKal_LostFocus(object sender, EventArgs e)
        {
        }

        private void cmbCizKal_GotFocus(object sender, EventArgs e)
        {
        }

        private void FormDoldur()
        {
            // The sheet in mm, the scales as 1/n, the smallest text height in mm.
            CizimOps.KullaniciOpsiyon k = Ops.KullOps;
            // FindIndex gives −1 when the name is not a standard sheet, which leaves the combo box
            // with no selection. The flag stops cmbPaf_SelectedIndexChanged from overwriting the
            // name and sizes being loaded.
            DisableCmbPafChng = true;
            txtPafIsim.Text = k.PaftaIsim;
            cmbPaf.SelectedIndex = Array.FindIndex(Pafta.PaftaEbat.DefaultA, p => p.Name == k.PaftaIsim);
            DisableCmbPafChng = false;
            // KullOps holds the sheet sizes at a thousandth of the shown value, so a stored 0.841
            // shows as 841.
            txtPafX.Text = (k.PaftaEbatX * 1000).ToString();
            txtPafY.Text = (k.PaftaEbatY * 1000).ToString();
            // Scales are stored as fractions: 0.02 shows as 50, and 1/30 shows as 30 after
            // rounding. Writing the value back stores 1 divided by the shown number.
            txtOlcekEksen.Text = Math.Round(1 / k.OlcekEksen).ToString();
            txtOlcekKesit.Text = Math.Round(1 / k.OlcekKesit).ToString();
            txtOlcekPlan.Text = Math.Round(1 / k.OlcekPlan).ToString();
            txtYazYukAbs.Text = (k.MinimumYaziYuksekAyar * 1000).ToString();
            chkLayerRenkCizKal.Checked = k.LayerRenkCizKalin;
            GenelCizimdeLevhaIsmi.Checked = CizimOps.KullaniciOpsiyon.Ayar_GenelCizimdeLevhaIsmi;
            chkOpengl15.Checked = CizimOps.KullaniciOpsiyon.Ayar_Opengl15;
        }

        private static Color FromCadCol(int CadCol)
        {
            // Returns Color.Empty whatever the input.
            return Color.Empty;
        }

        private void FormOzAl()
        {
            CizimOps.KullaniciOpsiyon k = Ops.KullOps;
            k.PaftaIsim = txtPafIsim.Text;
            // When reached from butOK_Click, Parse does not throw here, because CheckOps has
            // already parsed the same six boxes with TryParse under the same culture and required
            // each value to be above zero.
            k.PaftaEbatX = double.Parse(txtPafX.Text) / 1000;
            k.PaftaEbatY = double.Parse(txtPafY.Text) / 1000;
            // Each chained assignment writes the same value into KullOps and into Ops, so a typed
            // 50 stores 0.02 in both.
            Ops.OlcekEksen = k.OlcekEksen = 1 / double.Parse(txtOlcekEksen.Text);
            Ops.OlcekKesit = k.OlcekKesit = 1 / double.Parse(txtOlcekKesit.Text);
            Ops.OlcekPlan = k.OlcekPlan = 1 / double.Parse(txtOlcekPlan.Text);
            // A text height of 2.5 typed in mm is stored as 0.0025.
            Ops.MinYazYuk = k.MinimumYaziYuksekAyar = float.Parse(txtYazYukAbs.Text) / 1000;
            Ops.LayerRenkCizKal = k.LayerRenkCizKalin = chkLayerRenkCizKal.Checked;
            CizimOps.KullaniciOpsiyon.Ayar_GenelCizimdeLevhaIsmi = GenelCizimdeLevhaIsmi.Checked;
            CizimOps.KullaniciOpsiyon.Ayar_Opengl15 = chkOpengl15.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is built in code. Satir places a 160-pixel label and the control on one
        /// row of the first tab and returns the control, so each field is assigned as its row is
        /// made. cmbPaf lists the names of Pafta.PaftaEbat.DefaultA in the array's order, and
        /// cmbPaf_SelectedIndexChanged depends on that to use the index. Because OK and cancel are
        /// the AcceptButton and CancelButton, Enter and Escape run their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            // Two tabs: the sheet, scales and texts; the other options. OK, cancel and defaults
            // under them.
            components = new Container();
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            tabPage1 = new TabPage("Genel");
            tabPage2 = new TabPage("Diğer");
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2 });
            FlowLayoutPanel genel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            FlowLayoutPanel diger = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            tabPage1.Controls.Add(genel);
            tabPage2.Controls.Add(diger);
            T Satir<T>(string yazi, T c) where T : Control
            {
                FlowLayoutPanel s = new FlowLayoutPanel { AutoSize = true };
                s.Controls.Add(new Label { Text = yazi, Width = 160, TextAlign = ContentAlignment.MiddleLeft });
                s.Controls.Add(c);
                genel.Controls.Add(s);
                return c;
            }
            txtPafIsim = Satir("Pafta ismi", new TextBox());
            cmbPaf = Satir("Pafta", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cmbPaf.Items.AddRange(Pafta.PaftaEbat.DefaultA.Select(p => (object)p.Name).ToArray());
            cmbPaf.SelectedIndexChanged += cmbPaf_SelectedIndexChanged;
            txtPafX = Satir("Pafta genişliği (mm)", new TextBox());
            txtPafY = Satir("Pafta yüksekliği (mm)", new TextBox());
            txtOlcekEksen = Satir("Eksen ölçeği 1/", new TextBox());
            txtOlcekKesit = Satir("Kesit ölçeği 1/", new TextBox());
            txtOlcekPlan = Satir("Plan ölçeği 1/", new TextBox());
            txtYazYukAbs = Satir("En küçük yazı (mm)", new TextBox());
            chkLayerRenkCizKal = new CheckBox { Text = "Katman rengi ve çizgi kalınlığı", AutoSize = true };
            GenelCizimdeLevhaIsmi = new CheckBox { Text = "Genel çizimde levha ismi", AutoSize = true };
            chkOpengl15 = new CheckBox { Text = "OpenGL 1.5", AutoSize = true };
            // The line types' samples.
            drawCizKal = new DrawingCtl { Width = 380, Height = 60, Anchor = AnchorStyles.Left | AnchorStyles.Top };
            drawCizKal.MouseDown += drawCizKal_MouseDown;
            diger.Controls.AddRange(new Control[] { chkLayerRenkCizKal, GenelCizimdeLevhaIsmi, chkOpengl15, drawCizKal });
            butOK = new Button { Text = "Tamam", DialogResult = DialogResult.OK };
            butCanc = new Button { Text = "İptal", DialogResult = DialogResult.Cancel };
            butSifir = new Button { Text = "Varsayılan" };
            butOK.Click += butOK_Click;
            butCanc.Click += butCanc_Click;
            butSifir.Click += butSifir_Click;
            FlowLayoutPanel dugmeler = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            dugmeler.Controls.AddRange(new Control[] { butCanc, butOK, butSifir });
            Controls.Add(tabControl1);
            Controls.Add(dugmeler);
            AcceptButton = butOK;
            CancelButton = butCanc;
            Text = "Çizim Özellikleri";
            ClientSize = new Size(420, 360);
            FormClosing += CizimOzellikForm_FormClosing;
            Load += CizimOzellikleri_Load;
        }

        /// <summary>
        /// Stops at the first box that is not a number or is zero or less, and moves the focus
        /// there. Rejecting 0 keeps FormOzAl from computing a scale as 1/0.
        /// </summary>
        private bool CheckOps()
        {
            // The sizes, scales and text height are positive numbers.
            foreach (TextBox t in new[] { txtPafX, txtPafY, txtOlcekEksen, txtOlcekKesit, txtOlcekPlan, txtYazYukAbs })
                if (!double.TryParse(t.Text, out double v) || v <= 0)
                {
                    t.Focus();
                    return false;
                }
            return true;
        }

        private void butCanc_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }



        private void butOK_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult.OK has already been applied to the form before this
            // handler runs. Resetting it to None keeps a modal form open.
            if (!CheckOps())
            {
                DialogResult = DialogResult.None;
                return;
            }
            // The values are written before Close, and the FormClosing check then passes because
            // the boxes are unchanged.
            FormOzAl();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void butSifir_Click(object sender, EventArgs e)
        {
            // Only KullOps is replaced right away; Ops.OlcekEksen and the other copies change only
            // when OK writes the form back.
            Ops.KullOps = new CizimOps.KullaniciOpsiyon(true);
            FormDoldur();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void PickColor_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void chkLayerRenkCizKal_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void SelectLineType_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Covers every way of closing: an OK result with a bad value cancels the close, while
        /// other results always close.
        /// </summary>
        private void CizimOzellikForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with wrong values stays open, unless it is a cancel.
            if (DialogResult == DialogResult.OK && !CheckOps()) e.Cancel = true;
        }


        public static Keys LastCall = 0;
        private void radOlcekOzel_CheckedChanged(object sender, EventArgs e)
        {

        }
        bool DisableCmbPafChng = false;
        private void butYazTipSec_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// DefaultA is indexed by the combo box position, which relies on the items having been
        /// added in DefaultA's order. The sheet sizes are shown ×1000, as in FormDoldur.
        /// </summary>
        private void cmbPaf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A standard sheet gives its size.
            if (DisableCmbPafChng || cmbPaf.SelectedIndex < 0) return;
            Pafta.PaftaEbat p = Pafta.PaftaEbat.DefaultA[cmbPaf.SelectedIndex];
            txtPafIsim.Text = p.Name;
            txtPafX.Text = (p.Ebat.X * 1000).ToString();
            txtPafY.Text = (p.Ebat.Y * 1000).ToString();
        }
    }


}
