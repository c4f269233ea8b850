/*
 * Shows what the lock check reports and lets the user change the proxy, timeout and licence server
 * address before checking again. The settings live in static members of KilitSteel, so each
 * handler first copies the boxes into them through AyarlariAl and then runs the check through
 * KilitAra, which appends the lock's warnings to listUyar. EkKilitIslem is true while a check or
 * the firewall probe runs. Every button and the closing handler look at it first, and while it is
 * set they do nothing or keep the form open.
 */
namespace KilitKontrol
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FKilitBilgisi : Form
    {
        public FKilitBilgisi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created once in the Load handler and reused by every later check.
        /// </summary>
        private KilitSteel kilit;
        /// <summary>
        /// True while KilitAra or the firewall probe runs, even when they throw; handlers that
        /// start work return early while it is set.
        /// </summary>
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
            this.listUyar = new System.Windows.Forms.ListBox();
            this.butCokKullan = new System.Windows.Forms.Button();
            this.butAdmKont = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.butGuvenDuv = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrxAdr = new System.Windows.Forms.TextBox();
            this.txtPrxPrt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listUyar
            // 
            this.listUyar.FormattingEnabled = true;
            this.listUyar.HorizontalScrollbar = true;
            this.listUyar.Location = new System.Drawing.Point(12, 12);
            this.listUyar.Name = "listUyar";
            this.listUyar.Size = new System.Drawing.Size(436, 173);
            this.listUyar.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 198);
            this.label1.Name = "label1";
            this.label1.Text = "Proxy adresi";
            // 
            // txtPrxAdr
            // 
            this.txtPrxAdr.Location = new System.Drawing.Point(110, 195);
            this.txtPrxAdr.Name = "txtPrxAdr";
            this.txtPrxAdr.Size = new System.Drawing.Size(200, 20);
            this.txtPrxAdr.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 224);
            this.label2.Name = "label2";
            this.label2.Text = "Proxy portu";
            // 
            // txtPrxPrt
            // 
            this.txtPrxPrt.Location = new System.Drawing.Point(110, 221);
            this.txtPrxPrt.Name = "txtPrxPrt";
            this.txtPrxPrt.Size = new System.Drawing.Size(80, 20);
            this.txtPrxPrt.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 250);
            this.label3.Name = "label3";
            this.label3.Text = "Zaman aşımı (ms)";
            // 
            // txtTimeout
            // 
            this.txtTimeout.Location = new System.Drawing.Point(110, 247);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtTimeout.TabIndex = 3;
            // 
            // butCokKullan
            // 
            this.butCokKullan.Location = new System.Drawing.Point(328, 193);
            this.butCokKullan.Name = "butCokKullan";
            this.butCokKullan.Size = new System.Drawing.Size(120, 23);
            this.butCokKullan.TabIndex = 4;
            this.butCokKullan.Text = "Ağdaki kilit";
            this.butCokKullan.Click += new System.EventHandler(this.butCokKullan_Click);
            // 
            // butAdmKont
            // 
            this.butAdmKont.Location = new System.Drawing.Point(328, 219);
            this.butAdmKont.Name = "butAdmKont";
            this.butAdmKont.Size = new System.Drawing.Size(120, 23);
            this.butAdmKont.TabIndex = 5;
            this.butAdmKont.Text = "Bu bilgisayardaki kilit";
            this.butAdmKont.Click += new System.EventHandler(this.butAdmKont_Click);
            // 
            // butGuvenDuv
            // 
            this.butGuvenDuv.Location = new System.Drawing.Point(328, 245);
            this.butGuvenDuv.Name = "butGuvenDuv";
            this.butGuvenDuv.Size = new System.Drawing.Size(120, 23);
            this.butGuvenDuv.TabIndex = 6;
            this.butGuvenDuv.Text = "Güvenlik duvarı";
            this.butGuvenDuv.Click += new System.EventHandler(this.butGuvenDuv_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(328, 280);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Yeniden dene";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FKilitBilgisi
            // 
            this.ClientSize = new System.Drawing.Size(460, 315);
            this.Controls.Add(this.listUyar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrxAdr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPrxPrt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.butCokKullan);
            this.Controls.Add(this.butAdmKont);
            this.Controls.Add(this.butGuvenDuv);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FKilitBilgisi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kilit bilgisi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FKilitBilgisi_FormClosing);
            this.Load += new System.EventHandler(this.FKilitBilgisi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FKilitBilgisi_Load(object sender, EventArgs e)
        {
            kilit = new KilitSteel();
            // The boxes start from the current static settings, so a form opened again shows what
            // the last one kept.
            txtPrxAdr.Text = KilitSteel.ProxyAdresi;
            txtPrxPrt.Text = KilitSteel.ProxyPortu.ToString();
            txtTimeout.Text = KilitSteel.ZamanAsimi.ToString();
            KilitAra();
        }

        /// <summary>
        /// Takes the proxy and timeout texts into the lock settings; a text that is not a number
        /// leaves its setting as it was and is reported in listUyar.
        /// </summary>
        private void AyarlariAl()
        {
            // The address is only trimmed and not checked; an empty box is stored as an empty
            // address.
            KilitSteel.ProxyAdresi = txtPrxAdr.Text.Trim();
            // Ports 0 and 65535 are accepted; "70000", "-1" or "abc" leave the old port and add a
            // warning line.
            if (int.TryParse(txtPrxPrt.Text, out var port) && port >= 0 && port <= 65535)
            {
                KilitSteel.ProxyPortu = port;
            }
            else
            {
                listUyar.Items.Add("Geçersiz proxy portu: " + txtPrxPrt.Text);
            }
            // The timeout must be at least 1 ms, so "0" is rejected like a non-number.
            if (int.TryParse(txtTimeout.Text, out var timeout) && timeout > 0)
            {
                KilitSteel.ZamanAsimi = timeout;
            }
            else
            {
                listUyar.Items.Add("Geçersiz zaman aşımı: " + txtTimeout.Text);
            }
        }

        /// <summary>
        /// Looks for the lock with the current settings and lists what the lock says.
        /// </summary>
        private void KilitAra()
        {
            // Set before Kontrol and cleared in finally, so an exception from Kontrol still leaves
            // the flag false and passes on to the caller.
            EkKilitIslem = true;
            try
            {
                kilit.Kontrol();
                // Warnings are appended to what the list already holds; only the retry button
                // clears it first.
                foreach (var item in kilit.Uyarilar)
                {
                    listUyar.Items.Add(item);
                }
            }
            finally
            {
                EkKilitIslem = false;
            }
        }

        /// <summary>
        /// Static, so it runs without a form instance and cannot read or set this form's controls
        /// or fields.
        /// </summary>
        /// <remarks>Sets the licence server address from its four parts.</remarks>
        private static void Ayarla(int deger1, int deger2, int deger3, int deger4)
        {
            KilitSteel.SunucuAdresi = deger1 + "." + deger2 + "." + deger3 + "." + deger4;
        }

        /// <summary>
        /// Multi-user lock: looks for the lock on every licence server of the network.
        /// </summary>
        private void butCokKullan_Click(object sender, EventArgs e)
        {
            if (EkKilitIslem)
            {
                return;
            }
            Ayarla(255, 255, 255, 255);
            AyarlariAl();
            KilitAra();
        }

        /// <summary>
        /// Looks for the lock on the licence manager of this computer.
        /// </summary>
        private void butAdmKont_Click(object sender, EventArgs e)
        {
            if (EkKilitIslem)
            {
                return;
            }
            Ayarla(127, 0, 0, 1);
            AyarlariAl();
            KilitAra();
        }

        /// <summary>
        /// Looks for the lock again with the settings entered.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (EkKilitIslem)
            {
                return;
            }
            // Clearing first leaves only this attempt's warnings, plus any that AyarlariAl adds.
            listUyar.Items.Clear();
            AyarlariAl();
            KilitAra();
        }

        /// <summary>
        /// Tells whether the firewall lets a connection through to the licence server's port.
        /// </summary>
        private void butGuvenDuv_Click(object sender, EventArgs e)
        {
            if (EkKilitIslem)
            {
                return;
            }
            // The boxes are read first because ZamanAsimi bounds the wait below.
            AyarlariAl();
            EkKilitIslem = true;
            try
            {
                using (var client = new System.Net.Sockets.TcpClient())
                {
                    var baglanti = client.BeginConnect(KilitSteel.SunucuAdresi, KilitSteel.SunucuPortu, null, null);
                    // WaitOne waits at most ZamanAsimi ms, so 3000 gives three seconds. A refused
                    // connection can complete the wait while Connected stays false, so both must
                    // hold before the port is reported open.
                    if (baglanti.AsyncWaitHandle.WaitOne(KilitSteel.ZamanAsimi) && client.Connected)
                    {
                        listUyar.Items.Add("Güvenlik duvarı: " + KilitSteel.SunucuAdresi + ":" + KilitSteel.SunucuPortu + " açık.");
                    }
                    else
                    {
                        listUyar.Items.Add("Güvenlik duvarı: " + KilitSteel.SunucuAdresi + ":" + KilitSteel.SunucuPortu + " yanıt vermiyor.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown in the probe, for example by BeginConnect, become a list line
                // instead of leaving the handler.
                listUyar.Items.Add("Güvenlik duvarı: " + ex.Message);
            }
            finally
            {
                EkKilitIslem = false;
            }
        }

        /// <summary>
        /// Keeps the settings entered; the form stays open while a lock operation runs.
        /// </summary>
        private void FKilitBilgisi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused rather than delayed; the user must close again once the flag is
            // cleared.
            if (EkKilitIslem)
            {
                e.Cancel = true;
                return;
            }
            // What is typed stays in the static KilitSteel settings after the form closes; invalid
            // values leave the old ones in place.
            AyarlariAl();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
