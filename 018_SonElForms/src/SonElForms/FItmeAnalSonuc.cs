using System;
using System.ComponentModel;
using System.Windows.Forms;
using Genel;
using Document;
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
            
        }
        /// <summary>
        /// Uses the supplied display settings instead of the model's own.
        /// </summary>
        public FItmeAnalSonuc(FEModel f, GraphicProperties Graphic)
        {
            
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
        private void InitializeComponent() { }
		protected override void Dispose(bool disposing) { }
    }
}
