/*
 * Shows the capacity data of a DesignBase section in a WinForms panel drawn with GDI+.
 * RefreshDrawing writes the plastic moments to labels and then calls UpdateView, which turns the
 * 2D yield-point array into Egri. Egri holds either the N-M cut of the capacity surface along the
 * track-bar angle or the moment curve of the slice nearest N = 0, and EgriKat holds each point's
 * slice. The same points fill the list view. Ciz draws them, the section outline or the steel
 * model on panL through the shared Olcek mapping, and mouse clicks use that mapping to pick a list
 * row. Choosing an assigned hinge swaps the design and redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        internal SonluEleman.DesignBase DesignInfo { set { Des = value; RefreshDrawing(); } }
        /// <summary>Kapasitesi gösterilen tasarım, atanmış plastik mafsallar ve itme analizi.</summary>
        private SonluEleman.DesignBase Des;
        /// <summary>
        /// Never null after construction, because a null hinge list becomes an empty one.
        /// </summary>
        private List<SonluEleman.FramePlasHinge> Mafsallar;
        /// <summary>
        /// Only its Name is read, for the window title.
        /// </summary>
        private SonluEleman.AnalPush APush;
        /// <summary>Kesit çizimi mi (butKesCiz) kapasite eğrisi mi gösteriliyor.</summary>
        private bool KesitGoster;
        /// <summary>Donatı çeliğinin gerilme-şekil değiştirme modeli mi (butCelMod) gösteriliyor.</summary>
        private bool CelikGoster;
        /// <summary>Çizilen noktalar: kesitin çevresi, çeliğin modeli ya da kapasite eğrisi.</summary>
        private List<Vec2> Cizilen => KesitGoster ? Des?.DsgnSect?.Cevre()?.ToList() : CelikGoster ? Des?.DonatiMalz?.CelikModeld() : Egri;
        /// <summary>Çizilen kesit noktaları (şekil koordinatında: X moment, Y normal kuvvet) ve her birinin kat (dilim) numarası.</summary>
        private List<Vec2> Egri = new List<Vec2>();
        /// <summary>
        /// Kept parallel to Egri. UpdateView adds to both together and Ciz reads EgriKat[i] for
        /// point i, so the counts must stay equal.
        /// </summary>
        private List<int> EgriKat = new List<int>();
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
            get { return PointSize; }
            // Setting the size repaints panL so the slice numbers use the new font size.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { PointSize = value; panL.Invalidate(); }
        }
        /// <summary>
        /// Figure terbih edici
        /// </summary>
        public FKapasite(SonluEleman.DesignBase DesInf, List<SonluEleman.FramePlasHinge> plaskes, SonluEleman.AnalPush APush)
        {
            // The list view gets three columns. In N=0 mode they hold the slice, M2 and M3.
            InitializeComponent();
            Des = DesInf;
            Mafsallar = plaskes ?? new List<SonluEleman.FramePlasHinge>();
            this.APush = APush;
            PointSize = 10;
            MCarp = 1;
            listView1.Columns.Add("Kat");
            listView1.Columns.Add("N");
            listView1.Columns.Add("M");
            panL.Paint += (s, e) => Ciz(e.Graphics);
            // Panel.DoubleBuffered is protected, so reflection turns it on for panL. This avoids
            // flicker, since every paint clears and redraws.
            typeof(Panel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(panL, true);
        }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FKapasite_Load(object sender, EventArgs e) {
            // The assigned hinges are listed at load; selecting one later replaces the design
            // shown.
            lstAtaMaf.Items.AddRange(Mafsallar.ToArray());
            if (APush != null)
                Text += " - " + APush.Name;
            // Loading stays true through the first draw and is cleared afterwards.
            RefreshDrawing();
            Loading = false;
        }
        

        /// <summary>
        /// Plastik sınır uzunlukları yeniden ayarlanır.
        /// </summary>
        internal void RefreshDrawing() {
            // Updates the labels first, then the curve, the list and the repaint.
            RecalculateLimitSize();
            UpdateView(true);
        }
        /// <summary>
        /// Rebuilds Egri and EgriKat from scratch and refills the list view. value decides whether
        /// panL is repainted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateView(bool value) {
            // Kapasite yüzeyinin Cizim2DAci doğrultusundaki N-M kesiti (ya da N=0 eğrisi) listeye yazılır.
            Egri.Clear();
            EgriKat.Clear();
            // Curvature mode reads SekilAkmaNok; otherwise KapaAkmaNokParam is used. Both are
            // indexed [slice, point] and read as X = N, Y = M2, Z = M3. With no design or no data
            // the curve stays empty.
            var nok = chkEgrilik.Checked ? Des?.Kap.SekilAkmaNok : Des?.Kap.KapaAkmaNokParam;
            if (nok != null)
            {
                // The magnifier is re-read on every rebuild. Unparsable or non-positive input
                // falls back to 1, which also keeps ToBodyCoords from dividing by zero.
                if (!double.TryParse(txtMBuyut.Text, out MCarp) || MCarp <= 0)
                    MCarp = 1;
                int satir = nok.GetLength(0), sutun = nok.GetLength(1);
                if (chkKapEgSif.Checked)
                {
                    // N'si sıfıra en yakın dilimin M2-M3 eğrisi.
                    int j = Enumerable.Range(0, satir).OrderBy(i => Math.Abs(nok[i, 0].X)).First();
                    for (int k = 0; k < sutun; k++)
                    {
                        var f = ToFigureCoords(nok[j, k]);
                        Egri.Add(new Vec2(f.X, f.Y));
                        EgriKat.Add(j);
                    }
                }
                else
                    foreach (double aci in new[] { Cizim2DAci, Cizim2DAci + Math.PI })
                        for (int a = 0; a < satir; a++)
                        {
                            // Pozitif yön alttan üste, negatif yön üstten alta: kapalı eğri.
                            int j = aci == Cizim2DAci ? a : satir - 1 - a;
                            // u is the unit ray in the M2-M3 plane. The second pass uses the
                            // opposite ray, so the curve covers both sides of the origin.
                            var u = new Vec2(Math.Cos(aci), Math.Sin(aci));
                            for (int k = 0; k < sutun; k++)
                            {
                                // This is edge p→q of the slice polygon, and the modulo joins the
                                // last point back to the first.
                                Vec2 p = new Vec2(nok[j, k].Y, nok[j, k].Z), q = new Vec2(nok[j, (k + 1) % sutun].Y, nok[j, (k + 1) % sutun].Z), pq = q - p;
                                // m = p + t·pq lies on the ray's line when u × m = 0, which gives
                                // t = -(u×p)/(u×pq). Example: u = (1, 0), p = (2, -1), q = (2, 1)
                                // give pay = -1, payda = 2, t = 0.5 and m = (2, 0).
                                double pay = u.X * p.Y - u.Y * p.X, payda = u.X * pq.Y - u.Y * pq.X;
                                // A zero denominator means the edge is parallel to the ray.
                                if (payda == 0)
                                    continue;
                                double t = -pay / payda;
                                var m = p + pq * t;
                                // Hits outside the edge or behind the origin are skipped. The
                                // first valid edge ends the search, so each slice gives at most
                                // one point per direction.
                                if (t < 0 || t > 1 || m.X * u.X + m.Y * u.Y < 0)
                                    continue;
                                // N is interpolated along the edge with the same t as the moments.
                                var f = ToFigureCoords(new Vec3(nok[j, k].X + (nok[j, (k + 1) % sutun].X - nok[j, k].X) * t, m.X, m.Y));
                                // X is the radial moment length, signed +1 on the angle's ray and
                                // -1 on the opposite ray (cos π = -1). Y is the scaled N. A length
                                // of 0.6 on the opposite ray plots at x = -0.6.
                                Egri.Add(new Vec2(Math.Sign(u.X * Math.Cos(Cizim2DAci) + u.Y * Math.Sin(Cizim2DAci)) * Math.Sqrt(f.X * f.X + f.Y * f.Y), f.Z));
                                EgriKat.Add(j);
                                break;
                            }
                        }
            }
            listView1.BeginUpdate();
            listView1.Items.Clear();
            // Points are mapped back to body units. An N-M point (Mr, N) goes in as (Mr, 0, N), so
            // b.X is N and b.Y is the radial moment. An N=0 point (M2, M3) goes in as (M2, M3, 0).
            for (int i = 0; i < Egri.Count; i++)
            {
                // N-M kesitinde (N, M), N=0 eğrisinde (M2, M3).
                var b = chkKapEgSif.Checked ? ToBodyCoords(new Vec3(Egri[i].X, Egri[i].Y, 0)) : ToBodyCoords(new Vec3(Egri[i].X, 0, Egri[i].Y));
                listView1.Items.Add(new ListViewItem(new[] { EgriKat[i].ToString(), (chkKapEgSif.Checked ? b.Y : b.X).ToString("0.###"), (chkKapEgSif.Checked ? b.Z : b.Y).ToString("0.###") }));
            }
            listView1.EndUpdate();
            // Every shown caller passes true.
            if (value)
                panL.Invalidate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void trackBar1_Scroll(object sender, EventArgs e) {
            // The track bar runs from 0 to 360 degrees. For example, 90 gives π/2, so u = (0, 1)
            // cuts the surface along M3.
            Cizim2DAci = trackBar1.Value * Math.PI / 180;
            LAbAci.Text = "Açı = " + trackBar1.Value + "°";
            UpdateView(true);
        }
        /// <summary>
        /// Yatay kuvvete karşı sınır duruma gelmiş boyut tekrardan bulunur
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecalculateLimitSize() {
            // Akma noktalarının en büyük M2 ve M3'ü (plastik momentler) etiketlere yazılır.
            if (Des?.Kap.KapaAkmaNokParam == null)
                return;
            // Y and Z of Max[0] are shown without MCarp or CadCarp.
            labMPx.Text = "Mpx = " + Des.Kap.Max[0].Y.ToString("0.###");
            LabMpY.Text = "Mpy = " + Des.Kap.Max[0].Z.ToString("0.###");
        }
        /// <summary>
        /// Cismin kendi koordinatından Şekilin koordianatına gider
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vec3 ToFigureCoords(Vec3 pt)
        {
            // Cisim (N, M2, M3) -> şekil (M2, M3, N): momentler MCarp ile büyütülür, hepsi CadCarp ile.
            return new Vec3(pt.Y * MCarp, pt.Z * MCarp, pt.X) * CadCarp;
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
            // Exact inverse of ToFigureCoords. With MCarp = 2, figure (0.6, 0, 2.5) returns body
            // (2,500,000, 300,000, 0).
            return new Vec3(pt.Z, pt.X / MCarp, pt.Y / MCarp) / CadCarp;
        }

        #region Güncel
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buticipIndir_Click(object sender, EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butHesap_Click(object sender, EventArgs e) {
            // Redraws from the current capacity data without recomputing it.
            RefreshDrawing();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkKatCiz_CheckedChanged(object sender, EventArgs e) {
            panL.Invalidate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butCik_Click(object sender, EventArgs e) {
            Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkKapEgSif_CheckedChanged(object sender, EventArgs e) {
            // Switching between the angle cut and the N=0 curve rebuilds the point list.
            UpdateView(true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Splitter_Moved(object sender, SplitterEventArgs e) {
            panL.Invalidate();
        }
        /// <summary>
        /// Hinges without a design section are ignored, and the current design stays shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstAtaMaf_SelectedIndexChanged(object sender, EventArgs e) {
            // Seçili mafsalın tasarım kesitinin kapasitesi gösterilir.
            if (lstAtaMaf.SelectedItem is SonluEleman.FramePlasHinge maf && maf.TasKst != null)
                DesignInfo = maf.TasKst;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FKapasite_FormClosed(object sender, FormClosedEventArgs e) {
            Formclosed = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkEgrilik_CheckedChanged(object sender, EventArgs e) {
            // Both sources have the same layout, so only the array being read changes.
            UpdateView(true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butCelMod_Click(object sender, EventArgs e)
        {
            // The two toggles exclude each other: turning steel on turns the outline off. Cizilen
            // checks the outline first.
            CelikGoster = !CelikGoster;
            KesitGoster = false;
            panL.Invalidate();
        }
        
        
        /// <summary>
        /// Only a DesignNM2M3 recomputes its surface; other designs are just redrawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butEgrHes_Click(object sender, EventArgs e)
        {
            // Kapasite yüzeyi akma noktalarından yeniden kurulur.
            (Des as SonluEleman.DesignNM2M3)?.KapasiteEgriHesap();
            RefreshDrawing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butKesCiz_Click(object sender, EventArgs e) {
            // Turning the outline on leaves the steel view off, so the section outline is drawn.
            KesitGoster = !KesitGoster;
            CelikGoster = false;
            panL.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPSize_TextChanged(object sender, EventArgs e)
        {
            // Only positive integers are accepted; anything else keeps the previous size.
            if (int.TryParse(txtPSize.Text, out int boy) && boy > 0)
                POINTSIZE = boy;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butMafBil_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection. The position is shown to three decimals.
            if (lstAtaMaf.SelectedItem is SonluEleman.FramePlasHinge maf)
                MessageBox.Show(this, maf + "\n" + maf.HingeType + ", " + maf.Frame + " @ " + maf.RelatifYer.ToString("0.###") + "\n" + maf.Location(), butMafBil.Text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkNorGos_CheckedChanged(object sender, EventArgs e)
        {
            panL.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void panL_MouseDown(object sender, MouseEventArgs e)
        {
            // Tıklanan yere en yakın eğri noktası listede seçilir.
            if (Egri.Count == 0 || !Olcek(out var ekran))
                return;
            // Picks the point nearest by squared pixel distance through Olcek. Its index equals
            // the list view row, because UpdateView adds one row per Egri point in the same order.
            int en = Enumerable.Range(0, Egri.Count).OrderBy(i => { var p = ekran(Egri[i]); return (p.X - e.X) * (p.X - e.X) + (p.Y - e.Y) * (p.Y - e.Y); }).First();
            listView1.SelectedIndices.Clear();
            listView1.SelectedIndices.Add(en);
            listView1.EnsureVisible(en);
        }
        /// <summary>Eğri noktalarından panL'ye dönüşüm (kenarlarda 30 piksel pay, N yukarı).</summary>
        private bool Olcek(out Func<Vec2, PointF> ekran)
        {
            // Returns false when there is nothing to draw, so callers skip both drawing and
            // picking.
            ekran = null;
            var noktalar = Cizilen;
            if (noktalar == null || noktalar.Count == 0)
                return false;
            double x0 = noktalar.Min(p => p.X), x1 = noktalar.Max(p => p.X), y0 = noktalar.Min(p => p.Y), y1 = noktalar.Max(p => p.Y);
            // The ranges are widened to include the origin, so both axes through it stay visible.
            x0 = Math.Min(x0, 0); y0 = Math.Min(y0, 0); x1 = Math.Max(x1, 0); y1 = Math.Max(y1, 0);
            // Leaves a 30 px margin on each side. For example, x from -2 to 3 on a 660 px panel
            // gives 600/5 = 120 px per unit, so x = 0 lands at 30 + 2·120 = 270. The 1e-12 floor
            // avoids dividing by a zero range.
            double olcekX = (panL.Width - 60) / Math.Max(x1 - x0, 1e-12), olcekY = (panL.Height - 60) / Math.Max(y1 - y0, 1e-12);
            // Çelik modelinde ε ve σ ayrı ölçeklenir; kesit ve kapasite eğrisi eşit ölçekli.
            if (!CelikGoster)
                olcekX = olcekY = Math.Min(olcekX, olcekY);
            // The y axis is flipped so positive values go up.
            ekran = p => new PointF((float)(30 + (p.X - x0) * olcekX), (float)(panL.Height - 30 - (p.Y - y0) * olcekY));
            return true;
        }

        /// <summary>
        /// panL'ye N-M kesiti (ya da N=0 eğrisi, ya da kesitin çevresi) eksenleriyle çizilir; Kat
        /// Çiz ile noktalar dilim numaralarıyla gösterilir.
        /// </summary>
        private void Ciz(Graphics g)
        {
            // Clearing comes first, so the panel is left empty when Olcek finds nothing.
            g.Clear(panL.BackColor);
            if (!Olcek(out var ekran))
                return;
            var o = ekran(new Vec2(0, 0));
            // The grey axes pass through the mapped origin and span the whole panel.
            g.DrawLine(Pens.Gray, 0, o.Y, panL.Width, o.Y);
            g.DrawLine(Pens.Gray, o.X, 0, o.X, panL.Height);
            var cizgi = Cizilen.Select(ekran).ToArray();
            // The steel curve is drawn open; the outline and the capacity curve are closed
            // polygons.
            if (cizgi.Length > 1 && CelikGoster)
                g.DrawLines(Pens.Red, cizgi);
            else if (cizgi.Length > 1)
                g.DrawPolygon(KesitGoster ? Pens.Black : Pens.Blue, cizgi);
            // Slice numbers appear only for the capacity curve, where cizgi comes from Egri and
            // lines up with EgriKat. The font uses PointSize and is disposed after drawing.
            if (!KesitGoster && !CelikGoster && chkKatCiz.Checked)
                using (var yazi = new Font(Font.FontFamily, PointSize))
                    for (int i = 0; i < cizgi.Length; i++)
                    {
                        g.FillEllipse(Brushes.Red, cizgi[i].X - 2, cizgi[i].Y - 2, 4, 4);
                        g.DrawString(EgriKat[i].ToString(), yazi, Brushes.Black, cizgi[i]);
                    }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void butDeneme_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Çatlamış kesit: N'si sıfıra en yakın dilimde en büyük M2 ve M3'ün akma noktasındaki
        /// etkin rijitlik M/φ (SekilAkmaNok'taki eğrilikle), brüt E·I'ya oranı labYon2/labYon3'e yazılır.
        /// </summary>
        private void butCatKes_Click(object sender, EventArgs e)
        {
            // Needs both the yield moments and the curvatures, plus the section material for E.
            var kap = Des?.Kap.KapaAkmaNokParam;
            var sek = Des?.Kap.SekilAkmaNok;
            if (kap == null || sek == null || Des.DsgnSect?.Material == null)
                return;
            // Uses the slice whose first point's N is nearest zero, as in the N=0 view.
            int j = Enumerable.Range(0, kap.GetLength(0)).OrderBy(i => Math.Abs(kap[i, 0].X)).First();
            var noktalar = Enumerable.Range(0, kap.GetLength(1)).ToList();
            // k2 and k3 are the points with the largest |M2| and |M3|. sek is read at the same
            // indices, so it must have kap's layout.
            int k2 = noktalar.OrderBy(k => -Math.Abs(kap[j, k].Y)).First(), k3 = noktalar.OrderBy(k => -Math.Abs(kap[j, k].Z)).First();
            double E = Des.DsgnSect.Material.E;
            // Divides EIeff = M/φ by E·I. For example, M = 200, φ = 0.01 and E·I = 40000 give
            // 200/0.01/40000 = 0.5.
            labYon2.Text = "EIeff/EI (2) = " + (kap[j, k2].Y / sek[j, k2].Y / (E * Des.DsgnSect.I2())).ToString("0.###");
            labYon3.Text = "EIeff/EI (3) = " + (kap[j, k3].Z / sek[j, k3].Z / (E * Des.DsgnSect.I3())).ToString("0.###");
        }

        /// <summary>
        /// panL is added before PanR and panel1, so it fills what the top bar and the 300 px right
        /// panel leave. The track bar spans 0 to 360 with ticks every 15°.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butHesap = new System.Windows.Forms.Button();
            this.butEgrHes = new System.Windows.Forms.Button();
            this.butCelMod = new System.Windows.Forms.Button();
            this.butKesCiz = new System.Windows.Forms.Button();
            this.butMafBil = new System.Windows.Forms.Button();
            this.butCatKes = new System.Windows.Forms.Button();
            this.butDeneme = new System.Windows.Forms.Button();
            this.butCik = new System.Windows.Forms.Button();
            this.chkAlCiz = new System.Windows.Forms.CheckBox();
            this.chkKatCiz = new System.Windows.Forms.CheckBox();
            this.chkKapEgSif = new System.Windows.Forms.CheckBox();
            this.chkSD = new System.Windows.Forms.CheckBox();
            this.chkEgrilik = new System.Windows.Forms.CheckBox();
            this.chkNorGos = new System.Windows.Forms.CheckBox();
            this.chkSabGer = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMBuyut = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPSize = new System.Windows.Forms.TextBox();
            this.panL = new System.Windows.Forms.Panel();
            this.PanR = new System.Windows.Forms.Panel();
            this.PanRUst = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.LAbAci = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labMPx = new System.Windows.Forms.Label();
            this.LabMpY = new System.Windows.Forms.Label();
            this.labYon1 = new System.Windows.Forms.Label();
            this.labYon2 = new System.Windows.Forms.Label();
            this.labYon3 = new System.Windows.Forms.Label();
            this.panRAlt = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.lstAtaMaf = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.PanR.SuspendLayout();
            this.PanRUst.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panRAlt.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1: komutlar ve çizim seçenekleri
            //
            this.panel1.Controls.Add(this.butHesap);
            this.panel1.Controls.Add(this.butEgrHes);
            this.panel1.Controls.Add(this.butCelMod);
            this.panel1.Controls.Add(this.butKesCiz);
            this.panel1.Controls.Add(this.butMafBil);
            this.panel1.Controls.Add(this.butCatKes);
            this.panel1.Controls.Add(this.butDeneme);
            this.panel1.Controls.Add(this.butCik);
            this.panel1.Controls.Add(this.chkAlCiz);
            this.panel1.Controls.Add(this.chkKatCiz);
            this.panel1.Controls.Add(this.chkKapEgSif);
            this.panel1.Controls.Add(this.chkSD);
            this.panel1.Controls.Add(this.chkEgrilik);
            this.panel1.Controls.Add(this.chkNorGos);
            this.panel1.Controls.Add(this.chkSabGer);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtMBuyut);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtPSize);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 64);
            //
            // butHesap
            //
            this.butHesap.Location = new System.Drawing.Point(4, 4);
            this.butHesap.Name = "butHesap";
            this.butHesap.Size = new System.Drawing.Size(90, 24);
            this.butHesap.Text = "Hesap";
            this.butHesap.Click += new System.EventHandler(this.butHesap_Click);
            //
            // butEgrHes
            //
            this.butEgrHes.Location = new System.Drawing.Point(98, 4);
            this.butEgrHes.Name = "butEgrHes";
            this.butEgrHes.Size = new System.Drawing.Size(90, 24);
            this.butEgrHes.Text = "Eğrilik Hesap";
            this.butEgrHes.Click += new System.EventHandler(this.butEgrHes_Click);
            //
            // butCelMod
            //
            this.butCelMod.Location = new System.Drawing.Point(192, 4);
            this.butCelMod.Name = "butCelMod";
            this.butCelMod.Size = new System.Drawing.Size(90, 24);
            this.butCelMod.Text = "Çelik Modeli";
            this.butCelMod.Click += new System.EventHandler(this.butCelMod_Click);
            //
            // butKesCiz
            //
            this.butKesCiz.Location = new System.Drawing.Point(286, 4);
            this.butKesCiz.Name = "butKesCiz";
            this.butKesCiz.Size = new System.Drawing.Size(90, 24);
            this.butKesCiz.Text = "Kesit Çiz";
            this.butKesCiz.Click += new System.EventHandler(this.butKesCiz_Click);
            //
            // butMafBil
            //
            this.butMafBil.Location = new System.Drawing.Point(380, 4);
            this.butMafBil.Name = "butMafBil";
            this.butMafBil.Size = new System.Drawing.Size(90, 24);
            this.butMafBil.Text = "Mafsal Bilgi";
            this.butMafBil.Click += new System.EventHandler(this.butMafBil_Click);
            //
            // butCatKes
            //
            this.butCatKes.Location = new System.Drawing.Point(474, 4);
            this.butCatKes.Name = "butCatKes";
            this.butCatKes.Size = new System.Drawing.Size(90, 24);
            this.butCatKes.Text = "Çatlamış Kesit";
            this.butCatKes.Click += new System.EventHandler(this.butCatKes_Click);
            //
            // butDeneme
            //
            this.butDeneme.Location = new System.Drawing.Point(568, 4);
            this.butDeneme.Name = "butDeneme";
            this.butDeneme.Size = new System.Drawing.Size(90, 24);
            this.butDeneme.Text = "Deneme";
            this.butDeneme.Click += new System.EventHandler(this.butDeneme_Click);
            //
            // butCik
            //
            this.butCik.Location = new System.Drawing.Point(890, 4);
            this.butCik.Name = "butCik";
            this.butCik.Size = new System.Drawing.Size(90, 24);
            this.butCik.Text = "Çıkış";
            this.butCik.Click += new System.EventHandler(this.butCik_Click);
            //
            // chkAlCiz
            //
            this.chkAlCiz.Location = new System.Drawing.Point(4, 34);
            this.chkAlCiz.Name = "chkAlCiz";
            this.chkAlCiz.Size = new System.Drawing.Size(80, 24);
            this.chkAlCiz.Text = "Alan Çiz";
            //
            // chkKatCiz
            //
            this.chkKatCiz.Location = new System.Drawing.Point(88, 34);
            this.chkKatCiz.Name = "chkKatCiz";
            this.chkKatCiz.Size = new System.Drawing.Size(80, 24);
            this.chkKatCiz.Text = "Kat Çiz";
            this.chkKatCiz.CheckedChanged += new System.EventHandler(this.chkKatCiz_CheckedChanged);
            //
            // chkKapEgSif
            //
            this.chkKapEgSif.Location = new System.Drawing.Point(172, 34);
            this.chkKapEgSif.Name = "chkKapEgSif";
            this.chkKapEgSif.Size = new System.Drawing.Size(90, 24);
            this.chkKapEgSif.Text = "N=0 Eğrisi";
            this.chkKapEgSif.CheckedChanged += new System.EventHandler(this.chkKapEgSif_CheckedChanged);
            //
            // chkSD
            //
            this.chkSD.Location = new System.Drawing.Point(266, 34);
            this.chkSD.Name = "chkSD";
            this.chkSD.Size = new System.Drawing.Size(60, 24);
            this.chkSD.Text = "Sd";
            //
            // chkEgrilik
            //
            this.chkEgrilik.Location = new System.Drawing.Point(330, 34);
            this.chkEgrilik.Name = "chkEgrilik";
            this.chkEgrilik.Size = new System.Drawing.Size(70, 24);
            this.chkEgrilik.Text = "Eğrilik";
            this.chkEgrilik.CheckedChanged += new System.EventHandler(this.chkEgrilik_CheckedChanged);
            //
            // chkNorGos
            //
            this.chkNorGos.Location = new System.Drawing.Point(404, 34);
            this.chkNorGos.Name = "chkNorGos";
            this.chkNorGos.Size = new System.Drawing.Size(90, 24);
            this.chkNorGos.Text = "Normal Göster";
            this.chkNorGos.CheckedChanged += new System.EventHandler(this.chkNorGos_CheckedChanged);
            //
            // chkSabGer
            //
            this.chkSabGer.Location = new System.Drawing.Point(498, 34);
            this.chkSabGer.Name = "chkSabGer";
            this.chkSabGer.Size = new System.Drawing.Size(110, 24);
            this.chkSabGer.Text = "Sabit Beton Ger.";
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(612, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 18);
            this.label11.Text = "M Büyüt";
            //
            // txtMBuyut
            //
            this.txtMBuyut.Location = new System.Drawing.Point(674, 35);
            this.txtMBuyut.Name = "txtMBuyut";
            this.txtMBuyut.Size = new System.Drawing.Size(60, 20);
            this.txtMBuyut.Text = "1";
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(740, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.Text = "Yazı Boy.";
            //
            // txtPSize
            //
            this.txtPSize.Location = new System.Drawing.Point(802, 35);
            this.txtPSize.Name = "txtPSize";
            this.txtPSize.Size = new System.Drawing.Size(40, 20);
            this.txtPSize.Text = "10";
            this.txtPSize.TextChanged += new System.EventHandler(this.txtPSize_TextChanged);
            //
            // panL: kapasite eğrisinin çizildiği alan
            //
            this.panL.BackColor = System.Drawing.Color.White;
            this.panL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panL.Name = "panL";
            this.panL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panL_MouseDown);
            //
            // PanR
            //
            this.PanR.Controls.Add(this.panRAlt);
            this.PanR.Controls.Add(this.PanRUst);
            this.PanR.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanR.Name = "PanR";
            this.PanR.Size = new System.Drawing.Size(300, 497);
            //
            // PanRUst: 2B kesitin açısı ve değerleri
            //
            this.PanRUst.Controls.Add(this.panel3);
            this.PanRUst.Controls.Add(this.panel2);
            this.PanRUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanRUst.Name = "PanRUst";
            this.PanRUst.Size = new System.Drawing.Size(300, 200);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.LAbAci);
            this.panel2.Controls.Add(this.trackBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 70);
            //
            // trackBar1
            //
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.trackBar1.Maximum = 360;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.TickFrequency = 15;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            //
            // LAbAci
            //
            this.LAbAci.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LAbAci.Name = "LAbAci";
            this.LAbAci.Size = new System.Drawing.Size(300, 20);
            this.LAbAci.Text = "Açı = 0°";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.labMPx);
            this.panel3.Controls.Add(this.LabMpY);
            this.panel3.Controls.Add(this.labYon1);
            this.panel3.Controls.Add(this.labYon2);
            this.panel3.Controls.Add(this.labYon3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            //
            // labMPx
            //
            this.labMPx.Location = new System.Drawing.Point(4, 4);
            this.labMPx.Name = "labMPx";
            this.labMPx.Size = new System.Drawing.Size(290, 18);
            this.labMPx.Text = "Mpx";
            //
            // LabMpY
            //
            this.LabMpY.Location = new System.Drawing.Point(4, 26);
            this.LabMpY.Name = "LabMpY";
            this.LabMpY.Size = new System.Drawing.Size(290, 18);
            this.LabMpY.Text = "Mpy";
            //
            // labYon1
            //
            this.labYon1.Location = new System.Drawing.Point(4, 52);
            this.labYon1.Name = "labYon1";
            this.labYon1.Size = new System.Drawing.Size(290, 18);
            this.labYon1.Text = "1";
            //
            // labYon2
            //
            this.labYon2.Location = new System.Drawing.Point(4, 74);
            this.labYon2.Name = "labYon2";
            this.labYon2.Size = new System.Drawing.Size(290, 18);
            this.labYon2.Text = "2";
            //
            // labYon3
            //
            this.labYon3.Location = new System.Drawing.Point(4, 96);
            this.labYon3.Name = "labYon3";
            this.labYon3.Size = new System.Drawing.Size(290, 18);
            this.labYon3.Text = "3";
            //
            // panRAlt: kapasite noktaları ve atanmış mafsallar
            //
            this.panRAlt.Controls.Add(this.listView1);
            this.panRAlt.Controls.Add(this.lstAtaMaf);
            this.panRAlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRAlt.Name = "panRAlt";
            //
            // listView1
            //
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
            //
            // lstAtaMaf
            //
            this.lstAtaMaf.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstAtaMaf.Name = "lstAtaMaf";
            this.lstAtaMaf.Size = new System.Drawing.Size(300, 120);
            this.lstAtaMaf.SelectedIndexChanged += new System.EventHandler(this.lstAtaMaf_SelectedIndexChanged);
            //
            // FKapasite
            //
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.panL);
            this.Controls.Add(this.PanR);
            this.Controls.Add(this.panel1);
            this.Name = "FKapasite";
            this.Text = "Kesit Kapasitesi";
            this.Load += new System.EventHandler(this.FKapasite_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FKapasite_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PanR.ResumeLayout(false);
            this.PanRUst.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panRAlt.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }


}
