using System;
using System.ComponentModel;
using System.Windows.Forms;
using Genel;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using System.Drawing.Imaging;
using SonluEleman;
using SonElForms;
namespace SonElForms
{
    /// <summary>
    /// Window for browsing pushover steps and modal results and for animating the deformed shape.
    /// </summary>
    public class FItmeAnalSonuc : Form
    {
        /// <summary>
        /// Display settings used to draw the results shown in this window.
        /// </summary>
        private GraphicProperties Graphic;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listPushAnal;
        private System.Windows.Forms.ComboBox combPushAdim;
        private System.Windows.Forms.TextBox txtDispCarp;
        private System.Windows.Forms.ListBox lstModal;
        private System.Windows.Forms.Button butAnim;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkMest;
        private System.Windows.Forms.Button butGrpSif;
        private System.Windows.Forms.Button butAnimResim;

        public FItmeAnalSonuc(FEModel f)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Uses the supplied display settings instead of the model's own.
        /// </summary>
        public FItmeAnalSonuc(FEModel f, GraphicProperties Graphic)
        {
            InitializeComponent();
            this.Graphic = Graphic;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butAnim_Click(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butAnimResim_Click(object sender, EventArgs e)
        {

        }
        private void chkSD_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Target path used when animation frames are saved as images.
        /// </summary>
        string ResimKaydet;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkMest_CheckedChanged(object sender, EventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void combPushAdim_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstModal_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listPushAnal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FItmeAnalonSuc_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtDispCarp_TextChanged(object sender, EventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butGrpSif_Click(object sender, EventArgs e)
        {
            
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listPushAnal = new System.Windows.Forms.ListBox();
            this.combPushAdim = new System.Windows.Forms.ComboBox();
            this.lstModal = new System.Windows.Forms.ListBox();
            this.txtDispCarp = new System.Windows.Forms.TextBox();
            this.chkMest = new System.Windows.Forms.CheckBox();
            this.butAnim = new System.Windows.Forms.Button();
            this.butAnimResim = new System.Windows.Forms.Button();
            this.butGrpSif = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1: itme analizleri, adımları ve modlar
            //
            this.panel1.Controls.Add(this.lstModal);
            this.panel1.Controls.Add(this.butGrpSif);
            this.panel1.Controls.Add(this.butAnimResim);
            this.panel1.Controls.Add(this.butAnim);
            this.panel1.Controls.Add(this.chkMest);
            this.panel1.Controls.Add(this.txtDispCarp);
            this.panel1.Controls.Add(this.combPushAdim);
            this.panel1.Controls.Add(this.listPushAnal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 561);
            //
            // listPushAnal
            //
            this.listPushAnal.Dock = System.Windows.Forms.DockStyle.Top;
            this.listPushAnal.Name = "listPushAnal";
            this.listPushAnal.Size = new System.Drawing.Size(220, 120);
            this.listPushAnal.SelectedIndexChanged += new System.EventHandler(this.listPushAnal_SelectedIndexChanged);
            //
            // combPushAdim
            //
            this.combPushAdim.Dock = System.Windows.Forms.DockStyle.Top;
            this.combPushAdim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPushAdim.Name = "combPushAdim";
            this.combPushAdim.SelectedIndexChanged += new System.EventHandler(this.combPushAdim_SelectedIndexChanged);
            //
            // txtDispCarp: yer değiştirme çarpanı
            //
            this.txtDispCarp.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDispCarp.Name = "txtDispCarp";
            this.txtDispCarp.Text = "1";
            this.txtDispCarp.TextChanged += new System.EventHandler(this.txtDispCarp_TextChanged);
            //
            // chkMest
            //
            this.chkMest.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMest.Name = "chkMest";
            this.chkMest.Text = "Mesnetleri Çiz";
            this.chkMest.CheckedChanged += new System.EventHandler(this.chkMest_CheckedChanged);
            //
            // butAnim
            //
            this.butAnim.Dock = System.Windows.Forms.DockStyle.Top;
            this.butAnim.Name = "butAnim";
            this.butAnim.Text = "Animasyon";
            this.butAnim.Click += new System.EventHandler(this.butAnim_Click);
            //
            // butAnimResim
            //
            this.butAnimResim.Dock = System.Windows.Forms.DockStyle.Top;
            this.butAnimResim.Name = "butAnimResim";
            this.butAnimResim.Text = "Animasyonu Resim Kaydet";
            this.butAnimResim.Click += new System.EventHandler(this.butAnimResim_Click);
            //
            // butGrpSif
            //
            this.butGrpSif.Dock = System.Windows.Forms.DockStyle.Top;
            this.butGrpSif.Name = "butGrpSif";
            this.butGrpSif.Text = "Grafiği Sıfırla";
            this.butGrpSif.Click += new System.EventHandler(this.butGrpSif_Click);
            //
            // lstModal: modal analiz modları
            //
            this.lstModal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstModal.Name = "lstModal";
            this.lstModal.SelectedIndexChanged += new System.EventHandler(this.lstModal_SelectedIndexChanged);
            //
            // timer1: animasyon adımı
            //
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // FItmeAnalSonuc
            //
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.panel1);
            this.Name = "FItmeAnalSonuc";
            this.Text = "İtme Analizi Sonuçları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FItmeAnalonSuc_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
