/*
 * Shows message, text-input, list, percentage, loading, multiline-text and GL dialogs from one
 * Form, and the constructor picks the layout from the DialogTip carried in a DialogBilgi. The
 * static InputBox and MessageBox overloads each build a DialogBilgi, construct the form and show
 * it, then read the answer back from that same DialogBilgi, which the button and close handlers
 * fill in. Sonuc holds 1 after OK and 2 after Cancel or a plain window close, so casting it gives
 * DialogResult.OK or DialogResult.Cancel. Loading and percentage dialogs are driven from outside
 * through the timer and the DoluOran property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public partial class DialogBox : Form
    {
        public static bool ShowTopMost = false;
        public static string OverWriteYes = "";
        public static string OverWriteNo = "";
        DialogBilgi dialogbil;
        /// <summary>
        /// Last accepted fill fraction; DoluOran multiplies it by 100 for the progress bar.
        /// </summary>
        double doluoran = 0;
        System.Windows.Forms.Timer LoadingTmr;
        /// <summary>
        /// Sum of timer intervals since the loading animation started, passed to Animation.Paint as
        /// its frame counter.
        /// </summary>
        int TimerCnt;
        int LastCnt;
        bool CutBackRegion;
        /// <summary>
        /// Set only on the OK path, so DialogBox_FormClosed does not overwrite the OK result with
        /// 2.
        /// </summary>
        bool DialogClodes;
        /// <summary>
        /// Buffer allocated in the constructor for the client rectangle as it was then; released in
        /// Dispose.
        /// </summary>
        System.Drawing.BufferedGraphics grafx;
        /// <summary>
        /// Created only for DialogTip.ToolGL and null for every other kind; public so the caller
        /// can reach it after construction.
        /// </summary>
        public GLControl2 GLControl;
        Button butOK;
        Button butCanc;
        ProgressBar progressBar1;
        /// <summary>
        /// Public so the caller can read the chosen row of a Liste dialog after it closes.
        /// </summary>
        public ListBox listUse;
        TextBox textSon;
        private System.ComponentModel.IContainer components;
        private CheckBox chkUyar;
        private Label LabUyar;

        /// <summary>
        /// Carries a dialog's inputs in and its answer out: the button handlers write Yazi, ChkVal
        /// and Sonuc here, and the static helpers read them after ShowDialog returns. Sonuc stays 0
        /// until a button or close handler sets it.
        /// </summary>
        public class DialogBilgi
        {
            public DialogTip DialogTip;
            public int Sonuc = 0;
            public string Yazi = "";
            public string Uyari = "";
            public string Baslik = "";
            public bool ChkVal = false;
            public MessageBoxButtons BoxButtons = MessageBoxButtons.OK;
            public DialogBilgi(DialogTip Tip, string Baslik)
            {
                DialogTip = Tip;
                this.Baslik = Baslik;
            }
            public DialogBilgi(DialogTip Tip, string Uyari, string Baslik)
            {
                DialogTip = Tip;
                this.Uyari = Uyari;
                this.Baslik = Baslik;
            }
            /// <summary>
            /// Only this constructor sets Yazi and BoxButtons; the others keep "" and
            /// MessageBoxButtons.OK, which selects the three-gap button spacing in the constructor.
            /// </summary>
            public DialogBilgi(DialogTip Tip, string Uyari, string Default, string Baslik, MessageBoxButtons mbbut)
            {
                DialogTip = Tip;
                this.Uyari = Uyari;
                Yazi = Default;
                this.Baslik = Baslik;
                BoxButtons = mbbut;
            }
        }

        /// <summary>
        /// Chooses which branch of the DialogBox constructor's switch lays out the form.
        /// </summary>
        public enum DialogTip
        {
            Yazi, Yuzde, Bilgi, UndoList, CheckedMsg, Liste, Yukleme, NotDefteri, ToolGL
        }

        /// <summary>
        /// Each image property calls the matching DialogImages method on every read.
        /// </summary>
        public static Image Kagit {
            get
            {
                return DialogImages.Kagit();
            }
        }

        public static Image ImageOK24x24
        {
            get
            {
                return DialogImages.OK24x24();
            }
        }

        public static Image ImageCanc24x24
        {
            get
            {
                return DialogImages.Canc24x24();
            }
        }

        public static Image ImageExclam24x24
        {
            get
            {
                return DialogImages.Exclam24x24();
            }
        }

        /// <summary>
        /// Kullanıcıya bir mesajla birlikte bir metin kutusu gösterir. Kullanıcının metin girmesi ve Tamam düğmesine basmasını bekler.
        /// </summary>
        /// <param name="Mesaj">Dialog penceresinde gösterilecek mesaj</param>
        /// <returns>Eğer Tamam düğmesine basılırsa girilen yazı, Cancel a basılırsa boş metin(string.Empty) döndürür.</returns>
        public static string InputBox(string Mesaj)
        {
            return InputBox(Mesaj, "");
        }

        /// <summary>
        /// Kullanıcıya bir mesajla birlikte bir metin kutusu gösterir. Kullanıcının metin girmesi ve Tamam düğmesine basmasını bekler.
        /// </summary>
        /// <param name="Mesaj">Dialog penceresinde gösterilecek mesaj</param>
        /// <param name="Baslik">Dialog penceresinin başlık yazısı</param>
        /// <returns>Eğer Tamam düğmesine basılırsa girilen yazı, Cancel a basılırsa boş metin(string.Empty) döndürür.</returns>
        public static string InputBox(string Mesaj, string Baslik)
        {
            return InputBox(Mesaj, Baslik, "");
        }

        /// <summary>
        /// Kullanıcıya bir mesajla birlikte bir metin kutusu gösterir. Kullanıcının metin girmesi ve Tamam düğmesine basmasını bekler.
        /// </summary>
        /// <param name="Mesaj">Dialog penceresinde gösterilecek mesaj</param>
        /// <param name="Baslik">Dialog penceresinin başlık yazısı</param>
        /// <param name="Varsayilan">Metin kutusunun içinde ön tanımlı gösterilecek yazı</param>
        /// <returns>Eğer Tamam düğmesine basılırsa girilen yazı, Cancel a basılırsa boş metin(string.Empty) döndürür.</returns>
        public static string InputBox(string Mesaj, string Baslik, string Varsayilan)
        {
            return InputBox(Mesaj, Baslik, Varsayilan, true);
        }

        /// <summary>
        /// Each tX/eX pair is turned into one string by QuavivelMetni before the plain InputBox
        /// overload runs.
        /// </summary>
        public static string InputBoxD(string tMesaj, string eMesaj, string tBaslik, string eBaslik, string tVarsayilan, string eVarsayilan)
        {
            return InputBox(QuavivelMetni(tMesaj, eMesaj), QuavivelMetni(tBaslik, eBaslik), QuavivelMetni(tVarsayilan, eVarsayilan));
        }

        /// <summary>
        /// Kullanıcıya bir mesajla birlikte bir metin kutusu gösterir. Kullanıcının metin girmesi ve Tamam düğmesine basmasını bekler.
        /// </summary>
        /// <param name="Mesaj">Dialog penceresinde gösterilecek mesaj</param>
        /// <param name="Baslik">Dialog penceresinin başlık yazısı</param>
        /// <param name="Varsayilan">Metin kutusunun içinde ön tanımlı gösterilecek yazı</param>
        /// <param name="TrimResult">Girilen yazının başındaki ve sonundaki boşluk karakterleri atılsın mı?</param>
        /// <returns>Eğer Tamam düğmesine basılırsa girilen yazı, Cancel a basılırsa boş metin(string.Empty) döndürür.</returns>
        public static string InputBox(string Mesaj, string Baslik, string Varsayilan, bool TrimResult)
        {
            // Modal: the call blocks until the dialog closes, and the text then comes from
            // dialogbil.Yazi, which butOK_Click fills from the text box and butCanc_Click empties.
            DialogBox db = new DialogBox(new DialogBilgi(DialogTip.Yazi, Mesaj, Varsayilan, Baslik, MessageBoxButtons.OKCancel));
            db.ShowDialog();
            // With TrimResult true, leading and trailing white space is removed, so "  abc " comes
            // back as "abc".
            if (TrimResult)
                return db.dialogbil.Yazi.Trim();
            else return db.dialogbil.Yazi;
        }

        /// <summary>
        /// Both message and title pairs go through QuavivelMetni, as in InputBoxD.
        /// </summary>
        public static DialogResult MessageBoxD(string msgTR, string msgEn, string basTR, string basEn, MessageBoxButtons mbbut)
        {
            return MessageBox(QuavivelMetni(msgTR, msgEn), QuavivelMetni(basTR, basEn), mbbut);
        }

        public static DialogResult MessageBoxD(string msgTR, string msgEn)
        {
            return MessageBox(QuavivelMetni(msgTR, msgEn));
        }

        public static DialogResult MessageBox(object Mesaj)
        {
            return MessageBox(Mesaj, "");
        }

        public static DialogResult MessageBox(string Mesaj, string Baslik)
        {
            return MessageBox(Mesaj, Baslik, MessageBoxButtons.OK);
        }

        public static DialogResult MessageBox(object Mesaj, string Baslik)
        {
            return MessageBox(Mesaj, Baslik, MessageBoxButtons.OK);
        }

        public static DialogResult MessageBox(object Mesaj, string Baslik, MessageBoxButtons mbbut)
        {
            return MessageBox(Mesaj, Baslik, mbbut, true);
        }

        public static DialogResult MessageBox(object Mesaj, string Baslik, MessageBoxButtons mbbut, bool ShowDialog)
        {
            DialogBox db;
            // Strings are routed by their content; any other object is shown through its
            // ToString() as a plain Bilgi message. A null Mesaj throws here at GetType.
            if (Mesaj.GetType().ToString() == "System.String")
            {
                // Three or more '|'-separated parts make a list: "A|B|C" splits into 3 and becomes
                // a Liste dialog, while "A|B" splits into 2 and stays a plain message.
                if (((string)Mesaj).Split('|').Length > 2)
                {
                    db = new DialogBox(new DialogBilgi(DialogTip.Liste, Mesaj.ToString(), "", Baslik, mbbut));
                }
                else
                    if (Mesaj.ToString().StartsWith("Undolog"))
                    db = new DialogBox(new DialogBilgi(DialogTip.UndoList, Mesaj.ToString(), "", Baslik, mbbut));
                else
                {
                    db = new DialogBox(new DialogBilgi(DialogTip.Bilgi, Mesaj.ToString(), Baslik));
                }
            }
            else
            {                
                db = new DialogBox(new DialogBilgi(DialogTip.Bilgi, Mesaj.ToString(), Baslik));
            }
            if (ShowDialog)
            {
                db.ShowDialog();
                // Sonuc 1 casts to DialogResult.OK and 2 to DialogResult.Cancel; 0, left when
                // nothing set it, casts to DialogResult.None.
                return (DialogResult)db.dialogbil.Sonuc;
            }
            else
            {
                // Modeless: Show returns at once, before any button is pressed, so there is no
                // answer yet and None is returned.
                db.Show();
                return DialogResult.None;
            }
        }

        /// <summary>
        /// Drives the progress bar of a Yuzde dialog as a fraction: 0.5 shows 50 and 0.456 rounds
        /// to 46. A value of 0.1 or less is ignored and leaves both the field and the bar
        /// unchanged.
        /// </summary>
        public double DoluOran
        {
            get { return doluoran; }
            set
            {
                if (value > 0.1)
                {
                    doluoran = value;
                    progressBar1.Value = (int)Math.Round(doluoran * 100f, 0);                    
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run before any control is touched. The switch after it then
        /// resizes and moves the designer's controls for the chosen DialogTip, so a kind with no
        /// branch keeps the designer layout.
        /// </summary>
        public DialogBox(DialogBilgi DialogBil)
        {
            this.dialogbil = DialogBil;            
            InitializeComponent();
            Text = dialogbil.Baslik;

            // The bar's width is the timer interval when that is above 1, which gives 10 pixels
            // with the designer's interval of 10, and otherwise the label's width.
            progressBar1.Size = LoadingTmr.Interval > 1 ? new Size(LoadingTmr.Interval, progressBar1.Height) : new Size(texting.Width, progressBar1.Height);

            // The temporary Graphics is disposed straight away, and the buffer keeps the size
            // ClientRectangle has at this point.
            using (Graphics cg = this.CreateGraphics())
                grafx = BufferedGraphicsManager.Current.Allocate(cg, this.ClientRectangle);
            switch (dialogbil.DialogTip)
            {
                case DialogTip.Bilgi:
                    Width = GetWidth(dialogbil.Uyari);                    
                    texting.Text = dialogbil.Uyari;                    
                    textSon.Text = dialogbil.Uyari;
                    this.progressBar1.Visible = false;
                   
                    // Spaces the buttons evenly. For OKCancel or YesNo, three button widths are
                    // subtracted and the rest is split by 4, otherwise two widths are subtracted
                    // and the rest split by 3. With Width 450 and 132-pixel buttons: (450 - 396) /
                    // 4 = 13 by integer division, so OK starts at 13 and Cancel at 13 * 2 + 132 =
                    // 158.
                    butOK.Left = (Width - (butOK.Width * ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 3 : 2))) /
                        ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 4 : 3);
                    butCanc.Left = butOK.Left * 2 + butOK.Width;
                    CutBackRegion = true;

                    GetCutRegion();
                    break;
                case DialogTip.Yazi:                    
                    // Wide enough for the message and for the buttons' even spacing below.
                    Width = Math.Max(GetWidth(dialogbil.Uyari), butOK.Width * 3 + 4 * texting.Left + (Width - ClientSize.Width));
                    texting.Text = dialogbil.Uyari;
                    textSon.Text = dialogbil.Uyari;
                    this.progressBar1.Visible = false;
                    textBox1.Visible = true;
                    textBox1.Text = dialogbil.Yazi;
                    textBox1.SelectAll();
                    // The text box stands under the message and the buttons under it.
                    textBox1.Location = new Point(texting.Left, texting.Bottom + 6);
                    // The text box spans the client width minus the label's left margin on both
                    // sides.
                    textBox1.Width = ClientSize.Width - 2 * texting.Left;
                    butOK.Top = butCanc.Top = textBox1.Bottom + 8;
                    // The client height ends 8 pixels below the buttons, so the form fits the
                    // added text-box row.
                    ClientSize = new Size(ClientSize.Width, butOK.Bottom + 8);
                    butOK.Left = (Width - (butOK.Width * ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 3 : 2))) /
                        ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 4 : 3);
                    butCanc.Left = butOK.Left * 2 + butOK.Width;
                    break;
                case DialogTip.Liste:
                    this.AutoSize = true;
                    listUse.Visible = true;
                    // The message's parts ("S1|S2|S3") are the rows; the list takes the buttons'
                    // place.
                    listUse.Items.AddRange(dialogbil.Uyari.Split('|'));
                    listUse.Top = butOK.Top;
                    listUse.SelectedIndex = -1;
                    // At most 20 rows are shown: with ItemHeight 17, 5 items give 5 * 19 = 95
                    // pixels and 30 items give 20 * 19 = 380 pixels.
                    listUse.Height = Math.Min(20, listUse.Items.Count) * (listUse.ItemHeight + 2);

                    // The form grows, and the controls that sat where the list now is move down,
                    // each by the list's height, so nothing overlaps.
                    this.Height += listUse.Height;
                    butOK.Top += listUse.Height;
                    butCanc.Top += listUse.Height;
                    textBox1.Top += listUse.Height;
                    break;
                case DialogTip.Yukleme:                    
                    this.Height = GetHeight(50);
                    this.progressBar1.Visible = false;
                    texting.Text = dialogbil.Yazi;
                    butOK.Visible = false;
                    butCanc.Visible = false;
                    // The constructor shows the form itself and starts the animation timer, and
                    // DoEvents lets the window paint before the constructor returns. Both buttons
                    // are hidden, so this kind has no OK or Cancel.
                    this.Show();
                    LoadingTmr.Start();
                    Application.DoEvents();
                    break;
                case DialogTip.NotDefteri:
                    this.Width = Width + 200;
                    this.AutoSize = false;
                    this.Height = GetHeight(50);
                    this.progressBar1.Visible = false;
                    texting.Text = dialogbil.Yazi;
                    textBox1.Visible = true;
                    textBox1.Multiline = true;
                    // The text box fills the form except for a right-hand column, where OK and
                    // Cancel are anchored top-right so they follow that edge on resize.
                    textBox1.Size = new Size(Width - butCanc.Width - 30, Height - 65);
                    textBox1.Top = texting.Height + 30;
                    textBox1.Left = texting.Left;
                    textBox1.Text = dialogbil.Yazi;
                    textBox1.SelectionStart = 0;
                    butOK.Text = LanguageSelector.Cumla("OK", "Tamam");
                    butOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    butOK.Location = new Point(Width - butOK.Width - 12, 30);
                    butCanc.Anchor = butOK.Anchor;
                    butCanc.Location = new Point(Width - butCanc.Width - 12, 40 + butOK.Height);
                    UsDatum.SetMinSize(this, texting.Width, 150);
                    AutoSize = false;
                    break;
                case DialogTip.Yuzde:
                    // The 0–100 range matches DoluOran's scaling by 100; the bar is filled only
                    // through DoluOran.
                    LoadingTmr.Interval = 1;
                    progressBar1.Maximum = 100;
                    progressBar1.Minimum = 0;
                    this.Height = GetHeight(50);
                    this.progressBar1.Visible = true;
                    texting.Text = dialogbil.Yazi;
                    butOK.Visible = false;
                    butCanc.Visible = false;
                    break;
                case DialogTip.CheckedMsg:
                    // Here the message comes from Yazi and the checkbox label from Uyari; the
                    // checkbox state comes back in ChkVal when OK is pressed.
                    this.Width = GetWidth(dialogbil.Yazi);         
                    texting.Text = dialogbil.Yazi;
                    this.progressBar1.Visible = false;
                    chkUyar.Visible = true;
                    chkUyar.Left = this.texting.Left;                    
                    chkUyar.Text = dialogbil.Uyari;
                    chkUyar.Checked = false;
                    LabUyar.Visible = true;
                    // The title, with the QuavivelMetni("Bilgi", "Info") text removed, goes into
                    // both LabUyar and textSon.
                    LabUyar.Text = textSon.Text = dialogbil.Baslik.Replace(QuavivelMetni("Bilgi", "Info"), "");                    
                    textBox1.Visible = false;
                  
                    this.AutoSize = true;
                    this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                    butOK.Left = (Width - (butOK.Width * ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 3 : 2))) /
                        ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 4 : 3);
                    butCanc.Left = butOK.Left * 2 + butOK.Width;
                    break;
                case DialogTip.ToolGL:
                    textSon.Visible = false;
                    AutoSize = false;
                    this.progressBar1.Visible = false;
                    butOK.Left = (Width - (butOK.Width * ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 3 : 2))) /
                        ((dialogbil.BoxButtons == MessageBoxButtons.OKCancel) || (dialogbil.BoxButtons == MessageBoxButtons.YesNo) ? 4 : 3);
                    butCanc.Left = butOK.Left * 2 + butOK.Width;
                    // Anchored on all four sides, it stretches with the form; it starts 20 pixels
                    // from the top, 3 label widths wide and 6 label heights tall.
                    GLControl = new GLControl2();
                    GLControl.Left = 0;
                    GLControl.Top = 20;
                    GLControl.Width = texting.Width * 3;
                    GLControl.Height = texting.Height * 6;
                    GLControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                    this.Controls.Add(GLControl);
                    break;
            }
        }

        private void DialogBox_Load(object sender, EventArgs e)
        {
            // ShowTopMost is static, so it applies to every dialog loaded while it is set.
            if (ShowTopMost)
                this.TopMost = true;
            Rectangle WorkingArea = Screen.PrimaryScreen.WorkingArea;
            // Centres on the primary screen's working area: a width of 1920 and a form 450 wide
            // give Left = (1920 - 450) / 2 = 735.
            this.Left = (WorkingArea.Width - this.Width) / 2;
            this.Top = (WorkingArea.Height - this.Height) / 2;            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // For Yuzde it paints Image2 as an 8-pixel strip centred under the label; every other
            // kind only pumps pending messages.
            if (dialogbil.DialogTip != DialogTip.Yuzde)
                Application.DoEvents();
            else 
                Image2.Paint(e.Graphics, new Point((Width - texting.Width) / 2, texting.Bounds.Bottom + 10), new Size(texting.Width, 8));
        }

        private void LoadingTmr_Tick(object sender, EventArgs e)
        {            
            // The whole seconds elapsed since a fixed reference moment, taken modulo 2, switch the
            // animation each second: odd seconds draw Animations.Arc and even ones
            // Animations.Circles, at the same spot as the Yuzde strip.
            if (((int)(DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds % 2) > 0)
            {
                using (Graphics cg = this.CreateGraphics())
                    Animation.Paint(cg, new Point((Width - texting.Width) / 2, texting.Bounds.Bottom + 10), new Size(texting.Width, 8), TimerCnt, Animations.Arc, null, 10);
            }
            else
            {
                using (Graphics cg = this.CreateGraphics())
                    Animation.Paint(cg, new Point((Width - texting.Width) / 2, texting.Bounds.Bottom + 10), new Size(texting.Width, 8), TimerCnt, Animations.Circles, null, 1);
            }
            // With the designer's 10 ms interval, TimerCnt grows by 10 per tick.
            TimerCnt += LoadingTmr.Interval;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The text and checkbox are copied even when hidden, so callers always find them in
            // dialogbil.
            dialogbil.Yazi = textBox1.Text;            
            dialogbil.ChkVal = chkUyar.Checked;
            dialogbil.Sonuc = 1;
            // A Yukleme dialog stays open on OK, and the timer is started again instead.
            if (dialogbil.DialogTip != DialogTip.Yukleme)
            {
                DialogClodes = true;
                Close();
            }
            else 
                LoadingTmr.Start();
        }

        private void butCanc_Click(object sender, EventArgs e)
        {
            // Cancel clears Yazi, so InputBox returns "", and sets Sonuc to 2
            // (DialogResult.Cancel).
            dialogbil.Yazi = "";
            dialogbil.Sonuc = 2;
            Close();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box acts like OK, recording the text and closing the dialog.
            if (e.KeyCode == Keys.Enter)
                butOK_Click(this, new EventArgs());
        }

        private void DialogBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing any way other than OK sets Sonuc to 2. Yuzde and NotDefteri dialogs keep
            // whatever Sonuc held, which is 0 (DialogResult.None) if no button was pressed.
            if (!(DialogClodes | (dialogbil.DialogTip == DialogTip.Yuzde) | (dialogbil.DialogTip == DialogTip.NotDefteri)))
                dialogbil.Sonuc = 2;
        }

        protected override void Dispose(bool disposing)
        {
            // The buffer is released even when disposing is false.
            if (grafx != null)
                grafx.Dispose();           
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
            this.components = new System.ComponentModel.Container();
            this.texting = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCanc = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.listUse = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textSon = new System.Windows.Forms.TextBox();
            this.LoadingTmr = new System.Windows.Forms.Timer(this.components);
            this.chkUyar = new System.Windows.Forms.CheckBox();
            this.LabUyar = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // texting
            // 
            this.texting.Font = new System.Drawing.Font("Consolas", LanguageSelector.Cumla(11f, 14f), System.Drawing.FontStyle.Regular);
            this.texting.Location = new System.Drawing.Point(12, 15);
            this.texting.Name = "texting";
            this.texting.Size = new System.Drawing.Size(249, 56);
            this.texting.TabIndex = 0;
            this.texting.Text = "\'dialog text\'";
            this.texting.UseMnemonic = false;
            // 
            // butOK
            // 
            this.butOK.Font = new System.Drawing.Font("Consolas", LanguageSelector.Cumla(11f, 14f), System.Drawing.FontStyle.Regular);
            this.butOK.Location = new System.Drawing.Point(12, 99);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(132, 23);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "Tamam(OK)";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCanc
            // 
            this.butCanc.BackColor = System.Drawing.SystemColors.Control;
            this.butCanc.Font = new System.Drawing.Font("Consolas", LanguageSelector.Cumla(11f, 14f), System.Drawing.FontStyle.Regular);            
            this.butCanc.Location = new System.Drawing.Point(150, 99);
            this.butCanc.Name = "butCanc";
            this.butCanc.Size = new System.Drawing.Size(132, 23);
            this.butCanc.TabIndex = 2;
            this.butCanc.Text = "Cancel";
            this.butCanc.Click += new System.EventHandler(this.butCanc_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(80, 123);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(64, 8);
            this.progressBar1.TabIndex = 3;
            // 
            // listUse
            // 
            this.listUse.FormattingEnabled = true;
            this.listUse.ItemHeight = 17;
            this.listUse.Location = new System.Drawing.Point(46, 160);
            this.listUse.Name = "listUse";
            this.listUse.Size = new System.Drawing.Size(265, 38);
            this.listUse.TabIndex = 4;
            this.listUse.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 160);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(272, 24);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // textSon
            // 
            this.textSon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textSon.Location = new System.Drawing.Point(140, 229);
            this.textSon.Name = "textSon";
            this.textSon.Size = new System.Drawing.Size(100, 25);
            this.textSon.TabIndex = 0;
            this.textSon.Text = "textSon";
            // 
            // LoadingTmr
            // 
            this.LoadingTmr.Interval = 10;
            this.LoadingTmr.Tick += new System.EventHandler(this.LoadingTmr_Tick);
            // 
            // chkUyar
            // 
            this.chkUyar.AutoSize = true;
            this.chkUyar.Location = new System.Drawing.Point(12, 222);
            this.chkUyar.Name = "chkUyar";
            this.chkUyar.Size = new System.Drawing.Size(157, 36);
            this.chkUyar.TabIndex = 6;
            this.chkUyar.Text = "checkBox1";
            this.chkUyar.UseVisualStyleBackColor = true;
            // 
            // LabUyar
            // 
            this.LabUyar.AutoSize = true;
            this.LabUyar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabUyar.Location = new System.Drawing.Point(7, 0);
            this.LabUyar.Name = "LabUyar";
            this.LabUyar.Size = new System.Drawing.Size(120, 24);
            this.LabUyar.TabIndex = 7;
            this.LabUyar.Text = "DIKKAT!";
            // 
            // DialogBox
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCanc;
            this.ClientSize = new System.Drawing.Size(289, 129);
            this.Controls.Add(this.LabUyar);
            this.Controls.Add(this.chkUyar);
            this.Controls.Add(this.textSon);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.listUse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.butCanc);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.texting);
            this.Name = "DialogBox";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogBox_FormClosed);
            this.Load += new System.EventHandler(this.DialogBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
