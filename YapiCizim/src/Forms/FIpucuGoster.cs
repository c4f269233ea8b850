/*
 * Shows a modal tip window for one of three drawing topics, each with a picture taken from the
 * embedded "YapiCizim.YardimVideo" resource set. The static IpucuGoster entry point sets that
 * topic's static flag, then shows and disposes the form. On load the form makes sure the
 * ANA_KAYIT_YERI folder exists and fills the picture for the chosen topic. The button applies the
 * combo choice to either the static flag or a GenelAyar setting, then closes. Kayit separately
 * maps each topic to a ".ipc" file path under the same folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace YapiCizim.Forms
{
    public class FIpucuGoster : Form
    {
        /// <summary>
        /// Chooses the tip topic, and each value has its own case in Kayit, IpucuGoster, the Load
        /// handler and butTam_Click.
        /// </summary>
        public enum Ipucu
        {
            PlanCizim,
            AksCizim,
            CizSecenek,
        }
        /// <summary>
        /// These flags are static, so they are shared by every instance and last for the process.
        /// IpucuGoster sets one to true, and choosing combo index 1 sets it back to false.
        /// </summary>
        static bool PlanGosterildi = false;
        static bool AksGosterildi = false;
        static bool CizSecenekGosterildi = false;

        Ipucu goster;

        /// <summary>
        /// Builds the path by joining ANA_KAYIT_YERI and a file name with a backslash, so PlanCizim
        /// gives ANA_KAYIT_YERI + "\Plan.ipc". Any value outside the three members returns null.
        /// </summary>
        internal static string Kayit(Ipucu no)
        {
            switch (no)
            {
                case Ipucu.PlanCizim:
                    return  SabitTanimlar.ANA_KAYIT_YERI + "\\Plan.ipc";
                case Ipucu.AksCizim:
                    return SabitTanimlar.ANA_KAYIT_YERI + "\\AksCizim.ipc";
                case Ipucu.CizSecenek:
                    return SabitTanimlar.ANA_KAYIT_YERI + "\\CizGoster.ipc";
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// The flag is set before the dialog opens, so it stays true even if the user closes the
        /// window without pressing the button. The using block disposes the form once ShowDialog
        /// returns.
        /// </summary>
        public static void IpucuGoster(Ipucu no)
        {
            switch (no)
            {
                case Ipucu.PlanCizim:
                    PlanGosterildi = true;
                    break;
                case Ipucu.AksCizim:
                    AksGosterildi = true;
                    break;
                case Ipucu.CizSecenek:
                    CizSecenekGosterildi = true;
                    break;
                default:
                    break;
            }
            using (FIpucuGoster ipucu = new FIpucuGoster(no, 0))
            {
                ipucu.ShowDialog();
            }
        }

        /// <summary>
        /// goster is stored before InitializeComponent so the Load handler can read it.
        /// SelectedIndex is set afterwards because the combo items exist only once
        /// InitializeComponent has run.
        /// </summary>
        public FIpucuGoster(Ipucu goster, int sec)
        {
            this.goster = goster;
            InitializeComponent();
            cmbTekrarGoster.SelectedIndex = 0;
        }

        private void IpucuGoster_Load(object sender, EventArgs e)
        {
            // Pictures are looked up by name in this resource set; the cast to Image assumes each
            // named entry holds an image.
            ResourceManager rm = new ResourceManager("YapiCizim.YardimVideo", Assembly.GetExecutingAssembly());
            this.TopLevel = true;
            this.TopMost = true;
            // Creates the storage folder when it is missing, so the paths built by Kayit point
            // into an existing directory.
            DirectoryInfo dr = new DirectoryInfo(SabitTanimlar.ANA_KAYIT_YERI);
            if (!dr.Exists)
                Directory.CreateDirectory(SabitTanimlar.ANA_KAYIT_YERI);

            switch (goster)
            {
                case Ipucu.PlanCizim:
                    pictPlan.SizeMode = PictureBoxSizeMode.Zoom;
                    pictPlan.Image = (Image)rm.GetObject("PlanCizim");
                    // The label's "%1" placeholder is replaced with the shortcut text returned for
                    // "AKS ÇİZİM", and only the plan tip does this.
                    labPlan.Text = labPlan.Text.Replace("%1", File_IslemleriAdmin.KisayolAl("AKS ÇİZİM", false));
                    break;
                case Ipucu.AksCizim:
                    pictAks.SizeMode = PictureBoxSizeMode.Zoom;
                    pictAks.Image = (Image)rm.GetObject("AksCizmek");
                    break;
                case Ipucu.CizSecenek:
                    pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureBox1.Image = (Image)rm.GetObject("CizimGosterGizle");
                    break;
                default:
                    break;
            }
        }

        private void butTam_Click(object sender, EventArgs e)
        {
            // This runs only from the button, so closing the window another way leaves all flags
            // and GenelAyar values unchanged.
            switch (cmbTekrarGoster.SelectedIndex)
            {
                case 1://Uygulamayı bir kez daha açtığımda
                    if (goster == Ipucu.PlanCizim)
                        PlanGosterildi = false;
                    else if (goster == Ipucu.AksCizim)
                        AksGosterildi = false;
                    else if (goster == Ipucu.CizSecenek)
                        CizSecenekGosterildi = false;
                    break;
                case 0://bir daha gösterme
                    switch (goster)
                    {
                        case Ipucu.PlanCizim:
                            GenelAyar.PlanIpucu = false;
                            break;
                        case Ipucu.AksCizim:
                            GenelAyar.AksIpucu = false;
                            break;
                        case Ipucu.CizSecenek:
                            GenelAyar.CizimIpucu = false;
                            break;
                        default:
                            break;
                    }                    
                    break;
                // Index 2 clears the general IpucuOlsunMu setting instead of a per-topic one.
                case 2:
                    GenelAyar.IpucuOlsunMu = false;
                    break;
                default:
                    break;
            }
            // Closing ends ShowDialog, which returns control to IpucuGoster, and that method then
            // disposes the form.
            Close();
        }

        /// <summary>
        /// Owned components are released only when disposing is true, and the base form is disposed
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIpucuGoster));
            this.pictPlan = new System.Windows.Forms.PictureBox();
            this.grpPlan = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labPlan = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.butTam = new System.Windows.Forms.Button();
            this.cmbTekrarGoster = new System.Windows.Forms.ComboBox();
            this.grpAks = new System.Windows.Forms.GroupBox();
            this.pictAks = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labAks = new System.Windows.Forms.Label();
            this.grpCizSecenek = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labSecenek = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictPlan)).BeginInit();
            this.grpPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpAks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictAks)).BeginInit();
            this.panel3.SuspendLayout();
            this.grpCizSecenek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictPlan
            // 
            this.pictPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictPlan, "pictPlan");
            this.pictPlan.Name = "pictPlan";
            this.pictPlan.TabStop = false;
            // 
            // grpPlan
            // 
            this.grpPlan.Controls.Add(this.pictPlan);
            resources.ApplyResources(this.grpPlan, "grpPlan");
            this.grpPlan.Name = "grpPlan";
            this.grpPlan.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.labPlan);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labPlan
            // 
            this.labPlan.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labPlan, "labPlan");
            this.labPlan.Name = "labPlan";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.butTam);
            this.panel2.Controls.Add(this.cmbTekrarGoster);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // butTam
            // 
            resources.ApplyResources(this.butTam, "butTam");
            this.butTam.Name = "butTam";
            this.butTam.UseVisualStyleBackColor = true;
            this.butTam.Click += new System.EventHandler(this.butTam_Click);
            // 
            // cmbTekrarGoster
            // 
            this.cmbTekrarGoster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTekrarGoster.FormattingEnabled = true;
            this.cmbTekrarGoster.Items.AddRange(new object[] {
            resources.GetString("cmbTekrarGoster.Items"),
            resources.GetString("cmbTekrarGoster.Items1"),
            resources.GetString("cmbTekrarGoster.Items2")});
            resources.ApplyResources(this.cmbTekrarGoster, "cmbTekrarGoster");
            this.cmbTekrarGoster.Name = "cmbTekrarGoster";
            // 
            // grpAks
            // 
            this.grpAks.Controls.Add(this.pictAks);
            resources.ApplyResources(this.grpAks, "grpAks");
            this.grpAks.Name = "grpAks";
            this.grpAks.TabStop = false;
            // 
            // pictAks
            // 
            this.pictAks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictAks, "pictAks");
            this.pictAks.Name = "pictAks";
            this.pictAks.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.labAks);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // labAks
            // 
            this.labAks.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labAks, "labAks");
            this.labAks.Name = "labAks";
            // 
            // grpCizSecenek
            // 
            this.grpCizSecenek.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.grpCizSecenek, "grpCizSecenek");
            this.grpCizSecenek.Name = "grpCizSecenek";
            this.grpCizSecenek.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.labSecenek);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // labSecenek
            // 
            this.labSecenek.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labSecenek, "labSecenek");
            this.labSecenek.Name = "labSecenek";
            // 
            // FIpucuGoster
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.grpCizSecenek);
            this.Controls.Add(this.grpAks);
            this.Controls.Add(this.grpPlan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FIpucuGoster";
            this.Load += new System.EventHandler(this.IpucuGoster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictPlan)).EndInit();
            this.grpPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.grpAks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictAks)).EndInit();
            this.panel3.ResumeLayout(false);
            this.grpCizSecenek.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictPlan;
        private System.Windows.Forms.GroupBox grpPlan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labPlan;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button butTam;
        private System.Windows.Forms.ComboBox cmbTekrarGoster;
        private System.Windows.Forms.GroupBox grpAks;
        private System.Windows.Forms.PictureBox pictAks;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labAks;
        private System.Windows.Forms.GroupBox grpCizSecenek;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labSecenek;
    }
}
