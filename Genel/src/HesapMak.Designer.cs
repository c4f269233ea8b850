using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public partial class HesapMak
    {
        public HesapMak()
        {
            InitializeComponent();
            Boyutlar = new[] { "Uzunluk", "Kuvvet", "Kütle", "Açı", "Basınç", "Enerji" };
            Gecmis = new Arayuz.List2<string>();
            SonucOndaAyr = ".";
            CombBoyut.Items.AddRange(Boyutlar);
            CombBoyut.SelectedIndex = 0;
            AciMenuYaz();
        }

        /// <summary>
        /// The calculator's controls: the menus, the output above the input line (groupBox1) and
        /// the unit conversion (groupBox2, shown from the menu).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            dosyaToolStripMenuItem = new ToolStripMenuItem("Dosya");
            MenuCik = new ToolStripMenuItem("Çıkış");
            ayarlarToolStripMenuItem = new ToolStripMenuItem("Ayarlar");
            MenuUst = new ToolStripMenuItem("Her zaman üstte") { CheckOnClick = true };
            ButDerRad = new ToolStripMenuItem();
            MenuBirimCev = new ToolStripMenuItem("Birim çevirici") { CheckOnClick = true };
            menuSonOnda = new ToolStripMenuItem();
            yardımToolStripMenuItem = new ToolStripMenuItem("Yardım");
            MenuYarGen = new ToolStripMenuItem("Genel");
            MenuWinHes = new ToolStripMenuItem("Windows hesap makinesi");
            dosyaToolStripMenuItem.DropDownItems.Add(MenuCik);
            ayarlarToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MenuUst, ButDerRad, MenuBirimCev, menuSonOnda });
            yardımToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MenuYarGen, MenuWinHes });
            menuStrip1.Items.AddRange(new ToolStripItem[] { dosyaToolStripMenuItem, ayarlarToolStripMenuItem, yardımToolStripMenuItem });

            groupBox1 = new GroupBox { Text = "Hesap", Location = new Point(6, 28), Size = new Size(300, 250) };
            rchOut = new RichTextBox { Location = new Point(6, 18), Size = new Size(288, 196), ReadOnly = true };
            txtIn = new TextBox { Location = new Point(6, 220), Size = new Size(288, 20) };
            groupBox1.Controls.AddRange(new Control[] { rchOut, txtIn });

            groupBox2 = new GroupBox { Text = "Birim çevirici", Location = new Point(312, 28), Size = new Size(220, 250), Visible = false };
            txtBrmCev = new TextBox { Location = new Point(6, 18), Size = new Size(70, 20), Text = "1" };
            CombBoyut = new ComboBox { Location = new Point(80, 18), Size = new Size(70, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            combBirim = new ComboBox { Location = new Point(154, 18), Size = new Size(60, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            lstBrmCev = new ListBox { Location = new Point(6, 44), Size = new Size(208, 134) };
            label1 = new Label { Location = new Point(6, 182), Size = new Size(208, 16), Text = "Çift tıklanan değer:" };
            radBr2Pano = new RadioButton { Location = new Point(6, 198), Size = new Size(100, 20), Text = "Panoya", Checked = true };
            radBr2Veri = new RadioButton { Location = new Point(110, 198), Size = new Size(104, 20), Text = "Hesaba" };
            butBrmKAp = new Button { Location = new Point(6, 220), Size = new Size(208, 24), Text = "Kapat" };
            groupBox2.Controls.AddRange(new Control[] { txtBrmCev, CombBoyut, combBirim, lstBrmCev, label1, radBr2Pano, radBr2Veri, butBrmKAp });

            ClientSize = new Size(312, 284);
            Controls.AddRange(new Control[] { groupBox1, groupBox2, menuStrip1 });
            MainMenuStrip = menuStrip1;
            Text = "Hesap Makinesi";

            MenuCik.Click += (s, e) => Close();
            MenuUst.Click += (s, e) => TopMost = MenuUst.Checked;
            ButDerRad.Click += ButDerRad_Click;
            MenuBirimCev.Click += MenuBirimCev_Click;
            menuSonOnda.Click += menuSonOnda_Click;
            MenuYarGen.Click += MenuYarGen_Click;
            MenuWinHes.Click += MenuWinHes_Click;
            txtIn.KeyDown += txtIn_KeyDown;
            CombBoyut.SelectedIndexChanged += CombBoyut_SelectedIndexChanged;
            combBirim.SelectedIndexChanged += (s, e) => BirimCevir();
            txtBrmCev.TextChanged += (s, e) => BirimCevir();
            lstBrmCev.DoubleClick += lstBrmCev_DoubleClick;
            butBrmKAp.Click += (s, e) => { MenuBirimCev.Checked = false; MenuBirimCev_Click(null, null); };
            Load += (s, e) => TopMost = MenuUst.Checked = TopWindowOnLoad;
            FormClosed += (s, e) => Unloaded = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }
    }
}
