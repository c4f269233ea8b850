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
    /// <summary>
    /// Settings dialog for the drawing options, with general settings on one tab and further
    /// options on a second tab.
    /// </summary>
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

        public CizimOzellikForm()
        {
        }

        public CizimOzellikForm(CizimOps CizOz)
        {
        }

        private void CizimOzellikleri_Load(object sender, EventArgs e)
        {
        }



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
        }

        private static Color FromCadCol(int CadCol)
        {
            return Color.Empty;
        }

        private void FormOzAl()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        private bool CheckOps()
        {
            return true;
        }

        private void butCanc_Click(object sender, EventArgs e)
        {
        }



        private void butOK_Click(object sender, EventArgs e)
        {
        }

        private void butSifir_Click(object sender, EventArgs e)
        {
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

        private void CizimOzellikForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// This is static, so one value is shared by every instance of the dialog and kept between
        /// openings.
        /// </summary>
        public static Keys LastCall = 0;
        private void radOlcekOzel_CheckedChanged(object sender, EventArgs e)
        {

        }
        bool DisableCmbPafChng = false;
        private void butYazTipSec_Click(object sender, EventArgs e)
        {


        }

        private void cmbPaf_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }


}
