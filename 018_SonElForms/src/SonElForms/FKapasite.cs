using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Genel;
using SonluEleman;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using SonElForms;
using Genel.Tools3D;
using System.Drawing.Imaging;

namespace SonElForms
{
    /// <summary>
    /// Window for section capacity diagrams of plastic-hinge frames under a pushover analysis.
    /// </summary>
    public class FKapasite : Form
    {
        private List<double> Acilar = null;
        /// <summary>
        /// Unit factor of 1e-6 applied to values for the drawing. For example, 2,500,000 becomes
        /// 2.5.
        /// </summary>
        private const double CadCarp = 0.000001;
        /// <summary>
        /// Based Shear Force in kN
        /// </summary>
        internal SonluEleman.DesignBase DesignInfo { set { } }
        /// <summary>
        /// MomentCarpan
        /// </summary>
        private double MCarp;

        /// <summary>
        /// Angle of the 2D cut through the capacity surface, set from trackBar1.
        /// </summary>
        private double Cizim2DAci;

        /// <summary>
        /// Tells user edits of txtMBuyut apart from changes the code makes, so programmatic updates
        /// do not count as user input.
        /// </summary>
        bool txtMBuyutUser = true;


        /// <summary>
        /// True while the form is initialising. Change handlers can test it and skip redraws until
        /// loading is done.
        /// </summary>
        bool Loading = true;
        /// <summary>
        /// Set while the form is drawing for print output.
        /// </summary>
        bool ForPrint = false;
        /// <summary>
        /// Copy of the original colours, so they can be restored after drawing with other colours.
        /// </summary>
        Color[] OrjRenk;
        /// <summary>
        /// Set once the form has closed. Code that outlives the form can check it before touching
        /// the controls.
        /// </summary>
        internal bool Formclosed = false;
        private int PointSize;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAlCiz;
        private System.Windows.Forms.CheckBox chkKatCiz;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMBuyut;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label LAbAci;
        private System.Windows.Forms.Label LabMpY;
        private System.Windows.Forms.Label labMPx;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label labYon1;
        private System.Windows.Forms.Label labYon3;
        private System.Windows.Forms.Label labYon2;
        private System.Windows.Forms.Button butHesap;
        private System.Windows.Forms.CheckBox chkKapEgSif;
        private System.Windows.Forms.Button butCik;
        private System.Windows.Forms.CheckBox chkSD;
        private System.Windows.Forms.ListBox lstAtaMaf;
        private System.Windows.Forms.Panel PanR;
        private System.Windows.Forms.Panel panL;
        private System.Windows.Forms.CheckBox chkEgrilik;
        private System.Windows.Forms.Button butCelMod;
        private System.Windows.Forms.Button butEgrHes;
        private System.Windows.Forms.Panel PanRUst;
        private System.Windows.Forms.Panel panRAlt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button butKesCiz;
        private System.Windows.Forms.TextBox txtPSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butMafBil;
        private System.Windows.Forms.CheckBox chkNorGos;
        private System.Windows.Forms.Button butDeneme;
        private System.Windows.Forms.Button butCatKes;
        private System.Windows.Forms.CheckBox chkSabGer;
        /// <summary>
        /// Şekil üzerindeki numaraların büyüklüğü. Öntanımlı değeri = 10
        /// </summary>
        public int POINTSIZE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 0; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Figure terbih edici
        /// </summary>
        public FKapasite(SonluEleman.DesignBase DesInf, List<SonluEleman.FramePlasHinge> plaskes, SonluEleman.AnalPush APush) { }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FKapasite_Load(object sender, EventArgs e) { }
        

        /// <summary>
        /// Plastik sınır uzunlukları yeniden ayarlanır.
        /// </summary>
        internal void RefreshDrawing() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateView(bool value) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trackBar1_Scroll(object sender, EventArgs e) { }
        /// <summary>
        /// Yatay kuvvete karşı sınır duruma gelmiş boyut tekrardan bulunur
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecalculateLimitSize() { }
        /// <summary>
        /// Cismin kendi koordinatından Şekilin koordianatına gider
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vec3 ToFigureCoords(Vec3 pt)
        {
            return new Vec3();
        }
        /// <summary>
        /// Şekilin koordianat sisteminden Cismin kendi koordinatına gider yerini bulur
        /// 
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vec3 ToBodyCoords(Vec3 pt)
        {
            return new Vec3();
        }

        #region Güncel
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buticipIndir_Click(object sender, EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butHesap_Click(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkKatCiz_CheckedChanged(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butCik_Click(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkKapEgSif_CheckedChanged(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Splitter_Moved(object sender, SplitterEventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstAtaMaf_SelectedIndexChanged(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FKapasite_FormClosed(object sender, FormClosedEventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkEgrilik_CheckedChanged(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butCelMod_Click(object sender, EventArgs e) { }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butEgrHes_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butKesCiz_Click(object sender, EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPSize_TextChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butMafBil_Click(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkNorGos_CheckedChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void panL_MouseDown(object sender, MouseEventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) { }

        private void butDeneme_Click(object sender, EventArgs e)
        {

        }

        private void butCatKes_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() { }
        #endregion

    }


}
