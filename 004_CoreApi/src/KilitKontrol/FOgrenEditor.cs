namespace KilitKontrol
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Editor for student licence records. lstMesnet lists the records, and the text boxes and
    /// dateKapan edit the selected one.
    /// </summary>
    public class FOgrenEditor : Form
    {
        public FOgrenEditor()
        {
        }

        bool degisti = false;
        /// <summary>
        /// Null until assigned, so any code that runs before the list is filled must handle null.
        /// </summary>
        List<KilitSteel.OGRENCIBILGI> Ogrenciler = null;
        string[] LastClpTxt;
        string YerelKlasor = null;
        string SilinenLisanslar;

        /// <summary>
        /// Starts as an empty list, never null, so it can be added to at once.
        /// </summary>
        List<string> Silinen = new List<string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button butKayit;
        private System.Windows.Forms.ListView lstMesnet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHaspLM;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIletisim;
        private System.Windows.Forms.TextBox txtIsim;
        private System.Windows.Forms.DateTimePicker dateKapan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBilet;
        private System.Windows.Forms.TextBox txtBilg;
        private System.Windows.Forms.Button butYeniSteel;
        private System.Windows.Forms.Button butYeniZentezo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Button butSil;
        private System.Windows.Forms.Button butEskiSil;
        private System.Windows.Forms.Timer tmrClip;
        private System.Windows.Forms.Button butSilL;

        private void FOgrenEditor_Load(object sender, EventArgs e)
        {
        }

        private void butKayit_Click(object sender, EventArgs e)
        {
        }

        private void ListeyiDoldur()
        {
        }
        private void lstMesnet_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void FOgrenEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Takes a uint, so a negative number cannot reach it.
        /// </summary>
        private static void NoKontrol(uint no)
        {
        }
        private void butYeniSteel_Click(object sender, EventArgs e)
        {
        }

        private void butYeniZentezo_Click(object sender, EventArgs e)
        {
        }

        private void butSil_Click(object sender, EventArgs e)
        {
        }
        private void butEskiSil_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so this handler can touch controls
        /// directly.
        /// </summary>
        private void tmrClip_Tick(object sender, EventArgs e)
        {
        }

        private void OgrenciGoster(int index)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
