/*
 * Edits the student licence records kept in the lock. The Load handler reads them into Ogrenciler,
 * the list view shows one row per record in the same order, and the boxes on the right edit the
 * record held in txtNo.Tag. GosterileniAl writes the boxes back into that record before any action
 * that changes the selection or the list, and it sets degisti when anything differs. Saving writes
 * the whole list to the lock and only then appends the numbers deleted since the last save to a
 * text file. A one-second timer watches the clipboard for a lock number.
 */
namespace KilitKontrol
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class FOgrenEditor : Form
    {
        public FOgrenEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True after any edit, add or delete; only a successful save clears it, and the closing
        /// handler reads it both to decide whether to ask and to learn whether a save worked.
        /// </summary>
        bool degisti = false;
        /// <summary>
        /// Stays null when the lock cannot be read; adding, deleting and saving then do nothing.
        /// </summary>
        List<KilitSteel.OGRENCIBILGI> Ogrenciler = null;
        /// <summary>
        /// Lines of the clipboard text seen on the last tick, so the same text is acted on only
        /// once.
        /// </summary>
        string[] LastClpTxt;
        string YerelKlasor = null;
        /// <summary>
        /// Full path of the deleted-licence file; null until Load runs.
        /// </summary>
        string SilinenLisanslar;

        /// <summary>
        /// Numbers deleted since the last successful save, as text lines ready for the file.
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

        /// <summary>
        /// Reads the records from the lock. When the lock refuses, Ogrenciler stays null, the
        /// list stays empty and the title tells why.
        /// </summary>
        private void FOgrenEditor_Load(object sender, EventArgs e)
        {
            // The folder is not created here; butKayit creates it only when it first has numbers
            // to write.
            YerelKlasor = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "KilitKontrol");
            SilinenLisanslar = Path.Combine(YerelKlasor, "SilinenLisanslar.txt");
            var kilit = new KilitSteel();
            if (!kilit.OgrencileriOku(out Ogrenciler))
            {
                // LastOrDefault gives null for an empty warning list, and the title then ends with
                // the dash.
                Text = "Öğrenci lisansları - " + kilit.Uyarilar.LastOrDefault();
            }
            // Called even when reading failed; with Ogrenciler null it only empties the list.
            ListeyiDoldur();
            // The timer ticks every 1000 ms and is stopped in the closing handler.
            tmrClip.Start();
        }

        /// <summary>
        /// Writes the records into the lock; the numbers deleted since the last save are then
        /// added to the deleted-licence file in YerelKlasor.
        /// </summary>
        private void butKayit_Click(object sender, EventArgs e)
        {
            // The boxes are taken back first so the record being edited is saved as typed; a bad
            // number there stops the save.
            if (!GosterileniAl() || Ogrenciler == null)
            {
                return;
            }
            var kilit = new KilitSteel();
            // On failure Silinen and degisti are left as they are, so the deletions stay pending
            // and the closing handler sees that the save did not succeed.
            if (!kilit.OgrencileriYaz(Ogrenciler))
            {
                MessageBox.Show(this, string.Join(Environment.NewLine, kilit.Uyarilar), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Silinen.Count > 0)
            {
                // CreateDirectory does nothing when the folder exists; AppendAllLines creates the
                // file if needed and keeps earlier lines.
                Directory.CreateDirectory(YerelKlasor);
                File.AppendAllLines(SilinenLisanslar, Silinen);
                Silinen.Clear();
            }
            degisti = false;
        }

        private void ListeyiDoldur()
        {
            // Rows are rebuilt in Ogrenciler order, so a row index is also the record's index;
            // OgrenciGoster, butSil and GosterileniAl rely on this.
            lstMesnet.Items.Clear();
            if (Ogrenciler == null)
            {
                return;
            }
            foreach (var item in Ogrenciler)
            {
                lstMesnet.Items.Add(new ListViewItem(new[] { item.No.ToString(), item.Urun.ToString(), item.Isim, item.Kapanis.ToShortDateString() }));
            }
        }

        private void lstMesnet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstMesnet.SelectedIndices.Count == 0)
            {
                return;
            }
            // If GosterileniAl refuses the shown number, the new row stays selected while the
            // boxes and txtNo.Tag still belong to the previous record.
            var index = lstMesnet.SelectedIndices[0];
            if (GosterileniAl())
            {
                // Taking the shown record back may have changed its row; the row list is kept.
                OgrenciGoster(index);
            }
        }

        /// <summary>
        /// Asks whether to save unsaved changes; the form stays open on Cancel or when saving fails.
        /// </summary>
        private void FOgrenEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Taken first so text typed in the boxes counts as a change; if the number is refused,
            // the warning is shown and those edits are not counted.
            GosterileniAl();
            if (degisti)
            {
                var cevap = MessageBox.Show(this, "Değişiklikler kaydedilsin mi?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (cevap == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (cevap == DialogResult.Yes)
                {
                    // The save handler is reused; degisti still true afterwards means the boxes
                    // held a bad number or the lock refused the write.
                    butKayit_Click(this, EventArgs.Empty);
                    if (degisti)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Reached only when the form really closes, so a cancelled close keeps the clipboard
            // watch running.
            tmrClip.Stop();
        }

        /// <summary>
        /// Takes a uint, so a negative number cannot reach it.
        /// A licence number must be from 1 to KilitSteel.EnBuyukOgrenciNo; any other throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void NoKontrol(uint no)
        {
            // For example 0 and EnBuyukOgrenciNo + 1 throw, while 1 and EnBuyukOgrenciNo pass.
            if (no == 0 || no > KilitSteel.EnBuyukOgrenciNo)
            {
                throw new ArgumentOutOfRangeException(nameof(no), no, "Lisans numarası 1 ile " + KilitSteel.EnBuyukOgrenciNo + " arasında olmalı.");
            }
        }

        private void butYeniSteel_Click(object sender, EventArgs e)
        {
            YeniOgrenci(KilitSteel.URUN.Steel);
        }

        private void butYeniZentezo_Click(object sender, EventArgs e)
        {
            YeniOgrenci(KilitSteel.URUN.Zentezo);
        }

        /// <summary>
        /// Adds a record for the product with the next free number, open for a year, and shows it.
        /// </summary>
        private void YeniOgrenci(KilitSteel.URUN urun)
        {
            if (Ogrenciler == null || !GosterileniAl())
            {
                return;
            }
            // Takes one above the largest number in use, not the first gap: numbers 1, 2 and 5
            // give 6, and an empty list gives 1.
            var no = Ogrenciler.Count == 0 ? 1 : Ogrenciler.Max(x => x.No) + 1;
            try
            {
                // When the largest number already equals EnBuyukOgrenciNo, the new one is out of
                // range and nothing is added.
                NoKontrol(no);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name and other text fields keep their defaults; the closing day is one year from
            // today.
            Ogrenciler.Add(new KilitSteel.OGRENCIBILGI { No = no, Urun = urun, Kapanis = DateTime.Today.AddYears(1) });
            degisti = true;
            ListeyiDoldur();
            // The new record is last in Ogrenciler, so after the rebuild its row is the last one
            // too.
            lstMesnet.Items[Ogrenciler.Count - 1].Selected = true;
            OgrenciGoster(Ogrenciler.Count - 1);
        }

        /// <summary>
        /// Deletes the selected record; its number goes into Silinen.
        /// </summary>
        private void butSil_Click(object sender, EventArgs e)
        {
            if (Ogrenciler == null || lstMesnet.SelectedIndices.Count == 0)
            {
                return;
            }
            // The selected row index equals the record index because ListeyiDoldur keeps both in
            // the same order.
            var ogrenci = Ogrenciler[lstMesnet.SelectedIndices[0]];
            // The stored number is used, not the text in txtNo, so an unsaved edit of the number
            // box is not what gets logged.
            Silinen.Add(ogrenci.No.ToString());
            Ogrenciler.Remove(ogrenci);
            // Cleared so the boxes, which still show the deleted record, are never written back
            // into it and the clipboard timer stops filling them.
            txtNo.Tag = null;
            degisti = true;
            ListeyiDoldur();
        }

        /// <summary>
        /// Deletes every record whose closing day has passed; their numbers go into Silinen.
        /// </summary>
        private void butEskiSil_Click(object sender, EventArgs e)
        {
            if (Ogrenciler == null || !GosterileniAl())
            {
                return;
            }
            // Strictly before today: a record closing today is kept, and one that closed yesterday
            // is removed. ToList takes a copy so removing from Ogrenciler does not disturb the
            // query.
            var eskiler = Ogrenciler.Where(x => x.Kapanis < DateTime.Today).ToList();
            if (eskiler.Count == 0)
            {
                return;
            }
            foreach (var item in eskiler)
            {
                Silinen.Add(item.No.ToString());
                Ogrenciler.Remove(item);
            }
            // The shown record may have been removed, so the boxes are detached from it.
            txtNo.Tag = null;
            degisti = true;
            ListeyiDoldur();
        }

        /// <summary>
        /// Shows the deleted licence numbers: those saved in the deleted-licence file and those
        /// deleted since the last save.
        /// </summary>
        private void butSilL_Click(object sender, EventArgs e)
        {
            var liste = new List<string>();
            // SilinenLisanslar is null before Load sets it; then only the unsaved numbers are
            // shown.
            if (SilinenLisanslar != null && File.Exists(SilinenLisanslar))
            {
                liste.AddRange(File.ReadAllLines(SilinenLisanslar));
            }
            // Saved numbers come first, then those waiting for the next save.
            liste.AddRange(Silinen);
            MessageBox.Show(this, liste.Count == 0 ? "Silinen lisans yok." : string.Join(Environment.NewLine, liste), Text);
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so this handler can touch controls
        /// directly.
        /// When new text is copied and its first line is a lock number (digits only), it is put
        /// into the shown record's HASP LM box.
        /// </summary>
        private void tmrClip_Tick(object sender, EventArgs e)
        {
            if (!Clipboard.ContainsText())
            {
                return;
            }
            // Splitting on both CR and LF with empty entries removed gives one entry per non-empty
            // line for either line ending.
            var satirlar = Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Unchanged clipboard text is skipped so that a box the user has since retyped is not
            // overwritten every second.
            if (LastClpTxt != null && satirlar.SequenceEqual(LastClpTxt))
            {
                return;
            }
            // Stored even when nothing is pasted, so text copied while no record is shown is not
            // applied once one is.
            LastClpTxt = satirlar;
            // For example "123456\r\nrest" puts 123456 into the box, while "12 34" is refused for
            // its space; char.IsDigit also accepts decimal digits of other scripts.
            if (txtNo.Tag != null && satirlar.Length > 0 && satirlar[0].Trim().Length > 0 && satirlar[0].Trim().All(char.IsDigit))
            {
                txtHaspLM.Text = satirlar[0].Trim();
            }
        }

        private void OgrenciGoster(int index)
        {
            // An index outside the list is ignored, and the boxes keep what they show.
            if (Ogrenciler == null || index < 0 || index >= Ogrenciler.Count)
            {
                return;
            }
            var ogrenci = Ogrenciler[index];
            txtNo.Text = ogrenci.No.ToString();
            txtIsim.Text = ogrenci.Isim;
            txtIletisim.Text = ogrenci.Iletisim;
            txtHaspLM.Text = ogrenci.HaspLM;
            txtBilet.Text = ogrenci.Bilet;
            txtBilg.Text = ogrenci.Bilgi;
            dateKapan.Value = ogrenci.Kapanis;
            groupBox2.Text = ogrenci.Urun.ToString();
            // Set last; from here GosterileniAl writes the boxes back into this record and the
            // clipboard timer may fill its HASP LM box.
            txtNo.Tag = ogrenci;
        }

        /// <summary>
        /// Writes the boxes back into the shown record. False, with the record unchanged, when the
        /// number box does not hold a valid licence number.
        /// </summary>
        private bool GosterileniAl()
        {
            // With no record shown there is nothing to take, which counts as success.
            if (!(txtNo.Tag is KilitSteel.OGRENCIBILGI ogrenci))
            {
                return true;
            }
            // Parsing as uint refuses a minus sign, so "-1" ends here with the same warning as
            // "abc".
            if (!uint.TryParse(txtNo.Text, out var no))
            {
                MessageBox.Show(this, "Geçersiz lisans numarası: " + txtNo.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                NoKontrol(no);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Fields are compared first so that only a real edit sets degisti, and moving between
            // rows leaves it false. The date is compared without its time of day.
            if (ogrenci.No != no || ogrenci.Isim != txtIsim.Text || ogrenci.Iletisim != txtIletisim.Text || ogrenci.HaspLM != txtHaspLM.Text
                || ogrenci.Bilet != txtBilet.Text || ogrenci.Bilgi != txtBilg.Text || ogrenci.Kapanis != dateKapan.Value.Date)
            {
                // A number already used by another record is accepted as it is.
                ogrenci.No = no;
                ogrenci.Isim = txtIsim.Text;
                ogrenci.Iletisim = txtIletisim.Text;
                ogrenci.HaspLM = txtHaspLM.Text;
                ogrenci.Bilet = txtBilet.Text;
                ogrenci.Bilgi = txtBilg.Text;
                ogrenci.Kapanis = dateKapan.Value.Date;
                degisti = true;
                // The row is found by the record's position, which matches the row index; the
                // product column is left alone because the boxes cannot change the product.
                var index = Ogrenciler.IndexOf(ogrenci);
                if (index >= 0 && index < lstMesnet.Items.Count)
                {
                    var satir = lstMesnet.Items[index];
                    satir.SubItems[0].Text = ogrenci.No.ToString();
                    satir.SubItems[2].Text = ogrenci.Isim;
                    satir.SubItems[3].Text = ogrenci.Kapanis.ToShortDateString();
                }
            }
            return true;
        }

        /// <summary>
        /// Disposing the container also disposes tmrClip, which InitializeComponent created inside
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, wires each handler and sets the clipboard timer interval to 1000
        /// ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.butKayit = new System.Windows.Forms.Button();
            this.lstMesnet = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHaspLM = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIletisim = new System.Windows.Forms.TextBox();
            this.txtIsim = new System.Windows.Forms.TextBox();
            this.dateKapan = new System.Windows.Forms.DateTimePicker();
            this.txtBilet = new System.Windows.Forms.TextBox();
            this.txtBilg = new System.Windows.Forms.TextBox();
            this.butYeniSteel = new System.Windows.Forms.Button();
            this.butYeniZentezo = new System.Windows.Forms.Button();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.butSil = new System.Windows.Forms.Button();
            this.butEskiSil = new System.Windows.Forms.Button();
            this.tmrClip = new System.Windows.Forms.Timer(this.components);
            this.butSilL = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMesnet
            // 
            this.lstMesnet.Columns.Add("No", 50);
            this.lstMesnet.Columns.Add("Ürün", 70);
            this.lstMesnet.Columns.Add("İsim", 140);
            this.lstMesnet.Columns.Add("Kapanış", 80);
            this.lstMesnet.FullRowSelect = true;
            this.lstMesnet.HideSelection = false;
            this.lstMesnet.Location = new System.Drawing.Point(12, 12);
            this.lstMesnet.MultiSelect = false;
            this.lstMesnet.Name = "lstMesnet";
            this.lstMesnet.Size = new System.Drawing.Size(360, 330);
            this.lstMesnet.TabIndex = 0;
            this.lstMesnet.View = System.Windows.Forms.View.Details;
            this.lstMesnet.SelectedIndexChanged += new System.EventHandler(this.lstMesnet_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHaspLM);
            this.groupBox1.Location = new System.Drawing.Point(384, 262);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 50);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HASP LM";
            // 
            // txtHaspLM
            // 
            this.txtHaspLM.Location = new System.Drawing.Point(10, 20);
            this.txtHaspLM.Name = "txtHaspLM";
            this.txtHaspLM.Size = new System.Drawing.Size(280, 20);
            this.txtHaspLM.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtNo);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtIsim);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtIletisim);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dateKapan);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtBilet);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtBilg);
            this.groupBox2.Location = new System.Drawing.Point(384, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 244);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Öğrenci";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 23);
            this.label6.Name = "label6";
            this.label6.Text = "No";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(80, 20);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(80, 20);
            this.txtNo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 49);
            this.label1.Name = "label1";
            this.label1.Text = "İsim";
            // 
            // txtIsim
            // 
            this.txtIsim.Location = new System.Drawing.Point(80, 46);
            this.txtIsim.Name = "txtIsim";
            this.txtIsim.Size = new System.Drawing.Size(210, 20);
            this.txtIsim.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Text = "İletişim";
            // 
            // txtIletisim
            // 
            this.txtIletisim.Location = new System.Drawing.Point(80, 72);
            this.txtIletisim.Name = "txtIletisim";
            this.txtIletisim.Size = new System.Drawing.Size(210, 20);
            this.txtIletisim.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 101);
            this.label3.Name = "label3";
            this.label3.Text = "Kapanış";
            // 
            // dateKapan
            // 
            this.dateKapan.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateKapan.Location = new System.Drawing.Point(80, 98);
            this.dateKapan.Name = "dateKapan";
            this.dateKapan.Size = new System.Drawing.Size(120, 20);
            this.dateKapan.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 127);
            this.label4.Name = "label4";
            this.label4.Text = "Bilet";
            // 
            // txtBilet
            // 
            this.txtBilet.Location = new System.Drawing.Point(80, 124);
            this.txtBilet.Name = "txtBilet";
            this.txtBilet.Size = new System.Drawing.Size(210, 20);
            this.txtBilet.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 153);
            this.label5.Name = "label5";
            this.label5.Text = "Bilgi";
            // 
            // txtBilg
            // 
            this.txtBilg.Location = new System.Drawing.Point(80, 150);
            this.txtBilg.Multiline = true;
            this.txtBilg.Name = "txtBilg";
            this.txtBilg.Size = new System.Drawing.Size(210, 84);
            this.txtBilg.TabIndex = 5;
            // 
            // butYeniSteel
            // 
            this.butYeniSteel.Location = new System.Drawing.Point(12, 352);
            this.butYeniSteel.Name = "butYeniSteel";
            this.butYeniSteel.Size = new System.Drawing.Size(110, 23);
            this.butYeniSteel.TabIndex = 3;
            this.butYeniSteel.Text = "Yeni Steel";
            this.butYeniSteel.Click += new System.EventHandler(this.butYeniSteel_Click);
            // 
            // butYeniZentezo
            // 
            this.butYeniZentezo.Location = new System.Drawing.Point(128, 352);
            this.butYeniZentezo.Name = "butYeniZentezo";
            this.butYeniZentezo.Size = new System.Drawing.Size(110, 23);
            this.butYeniZentezo.TabIndex = 4;
            this.butYeniZentezo.Text = "Yeni Zentezo";
            this.butYeniZentezo.Click += new System.EventHandler(this.butYeniZentezo_Click);
            // 
            // butSil
            // 
            this.butSil.Location = new System.Drawing.Point(262, 352);
            this.butSil.Name = "butSil";
            this.butSil.Size = new System.Drawing.Size(110, 23);
            this.butSil.TabIndex = 5;
            this.butSil.Text = "Sil";
            this.butSil.Click += new System.EventHandler(this.butSil_Click);
            // 
            // butEskiSil
            // 
            this.butEskiSil.Location = new System.Drawing.Point(384, 322);
            this.butEskiSil.Name = "butEskiSil";
            this.butEskiSil.Size = new System.Drawing.Size(145, 23);
            this.butEskiSil.TabIndex = 6;
            this.butEskiSil.Text = "Süresi geçenleri sil";
            this.butEskiSil.Click += new System.EventHandler(this.butEskiSil_Click);
            // 
            // butSilL
            // 
            this.butSilL.Location = new System.Drawing.Point(539, 322);
            this.butSilL.Name = "butSilL";
            this.butSilL.Size = new System.Drawing.Size(145, 23);
            this.butSilL.TabIndex = 7;
            this.butSilL.Text = "Silinen lisanslar";
            this.butSilL.Click += new System.EventHandler(this.butSilL_Click);
            // 
            // butKayit
            // 
            this.butKayit.Location = new System.Drawing.Point(574, 352);
            this.butKayit.Name = "butKayit";
            this.butKayit.Size = new System.Drawing.Size(110, 23);
            this.butKayit.TabIndex = 8;
            this.butKayit.Text = "Kaydet";
            this.butKayit.Click += new System.EventHandler(this.butKayit_Click);
            // 
            // tmrClip
            // 
            this.tmrClip.Interval = 1000;
            this.tmrClip.Tick += new System.EventHandler(this.tmrClip_Tick);
            // 
            // FOgrenEditor
            // 
            this.ClientSize = new System.Drawing.Size(696, 387);
            this.Controls.Add(this.lstMesnet);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butYeniSteel);
            this.Controls.Add(this.butYeniZentezo);
            this.Controls.Add(this.butSil);
            this.Controls.Add(this.butEskiSil);
            this.Controls.Add(this.butSilL);
            this.Controls.Add(this.butKayit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FOgrenEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Öğrenci lisansları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOgrenEditor_FormClosing);
            this.Load += new System.EventHandler(this.FOgrenEditor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
