namespace KilitKontrol
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Shows licence-lock diagnostics in listUyar. Proxy address, proxy port and timeout are
    /// entered as free text.
    /// </summary>
    public class FKilitBilgisi : Form
    {
        public FKilitBilgisi()
        {
        }

        private KilitSteel kilit;
        private bool EkKilitIslem;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listUyar;
        private System.Windows.Forms.Button butCokKullan;
        private System.Windows.Forms.Button butAdmKont;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button butGuvenDuv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPrxAdr;
        private System.Windows.Forms.TextBox txtPrxPrt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTimeout;

        private void InitializeComponent()
        {
        }

        private void FKilitBilgisi_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so it runs without a form instance and cannot read or set this form's controls
        /// or fields.
        /// </summary>
        private static void Ayarla(int deger1, int deger2, int deger3, int deger4)
        {
        }
        private void butCokKullan_Click(object sender, EventArgs e)
        {
        }
        private void butAdmKont_Click(object sender, EventArgs e)
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }
        private void butGuvenDuv_Click(object sender, EventArgs e)
        {
        }

        private void FKilitBilgisi_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }
    }
}
