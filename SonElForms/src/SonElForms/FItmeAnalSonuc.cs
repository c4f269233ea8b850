/*
 * Shows the results of pushover and modal analyses of an FEModel in a WinForms window drawn with
 * GDI+. Picking a pushover analysis fills the step combo from the solver, and the last step is
 * selected and becomes the displayed case; picking a mode sets the displayed case from the modal
 * list instead. Ciz projects every frame onto the area right of the left panel: grey for the
 * undeformed shape, and red for the shape displaced by DispCarp times the animation phase. Next to
 * it, EgriCiz draws the capacity curve of the selected pushover analysis. A timer varies the phase
 * to animate the shape and can save one cycle of frames as PNG files.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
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

        /// <summary>Sonuçları gösterilen model.</summary>
        private FEModel Model;
        /// <summary>Gösterilen yer değiştirme durumu: seçili mod ya da itme adımı.</summary>
        private FESolver2.LCaseRes Gosterilen;
        /// <summary>Yer değiştirme çarpanı (txtDispCarp) ve animasyonun evresi.</summary>
        private double DispCarp = 1, Evre = 1;
        /// <summary>Animasyonda kaydedilen resim sayısı.</summary>
        private int ResimNo = -1, AnimAdim;

        /// <summary>
        /// Only dynamic analyses whose PeriyotBil is set add entries to the modal list. Those
        /// entries are read back as LCaseRes, so an entry of another type selects nothing to
        /// deform.
        /// </summary>
        public FItmeAnalSonuc(FEModel f)
        {
            InitializeComponent();
            Model = f;
            // Double buffering keeps the 100 ms animation repaints from flickering, because every
            // Paint clears and redraws the whole client area.
            DoubleBuffered = true;
            Paint += (s, e) => Ciz(e.Graphics);
            foreach (var apush in f.AnalCases.OfType<AnalPush>())
                listPushAnal.Items.Add(apush);
            foreach (var adin in f.AnalCases.OfType<AnalDinamik>().Where(a => a.PeriyotBil != null))
                lstModal.Items.AddRange(adin.PeriyotBil);
        }
        /// <summary>
        /// Uses the supplied display settings instead of the model's own.
        /// </summary>
        public FItmeAnalSonuc(FEModel f, GraphicProperties Graphic) : this(f)
        {
            this.Graphic = Graphic;
        }

        /// <summary>
        /// Modeli sol paneller dışındaki alana çizer: çubuklar gri, seçili durumun şekil değiştirmiş
        /// hali (DispCarp ve animasyon evresiyle çarpılmış) kırmızı, istenirse mesnetler.
        /// </summary>
        private void Ciz(System.Drawing.Graphics g)
        {
            // Frames missing either joint are left out. If none are left, Ciz returns before even
            // clearing the background.
            var cubuklar = Model.Frames.Where(x => x.J1 != null && x.J2 != null).ToList();
            if (cubuklar.Count == 0)
                return;
            // Eğik izdüşüm: X sağa, Z yukarı, Y derinliğe.
            System.Drawing.PointF Iz(Vec3 p) => new System.Drawing.PointF((float)(p.X + 0.5 * p.Y), (float)(-p.Z - 0.3 * p.Y));
            Vec3 Yer(Joint j)
            {
                // A zero vector is used when no case is shown or JntDisp gives null. Only the
                // three translations are used, each scaled by DispCarp·Evre. For example, d[0] =
                // 0.01 with DispCarp 50 and Evre -1 moves X by -0.5.
                var d = Gosterilen?.JntDisp(j) ?? new double[6];
                return new Vec3(j.X + d[0] * DispCarp * Evre, j.Y + d[1] * DispCarp * Evre, j.Z + d[2] * DispCarp * Evre);
            }
            // Both the undeformed and the displaced projection of every joint enter the bounds, so
            // the scale fits either shape at the current phase.
            var noktalar = Model.Joints.SelectMany(j => new[] { Iz((Vec3)j), Iz(Yer(j)) }).ToList();
            float x0 = noktalar.Min(p => p.X), x1 = noktalar.Max(p => p.X), y0 = noktalar.Min(p => p.Y), y1 = noktalar.Max(p => p.Y);
            // The area starts 20 px right of the docked panel and keeps a 20 px margin on each
            // side. With the designer sizes (client 984×561, panel 220 wide) it is 724×521.
            var alan = new System.Drawing.RectangleF(panel1.Width + 20, 20, ClientSize.Width - panel1.Width - 40, ClientSize.Height - 40);
            // Seçili itme analizinin kapasite eğrisi sağda, modelin yanında.
            var egri = (listPushAnal.SelectedItem as AnalPush)?.YerdKuv();
            // The curve box takes the right 40% of the area less 40 px, and its top half. With a
            // 724 px area it is 249.6 px wide.
            var grafik = new System.Drawing.RectangleF(alan.Right - alan.Width * 0.4f + 40, alan.Y, alan.Width * 0.4f - 40, alan.Height / 2);
            // When there is a curve to draw, the model area narrows by 0.4·width + 20 so the two
            // do not overlap, and 724 becomes 414.4. Two points are required because DrawLines in
            // EgriCiz needs at least two.
            if (egri?.Count > 1)
                alan.Width -= alan.Width * 0.4f + 20;
            // One scale serves both axes, so proportions are kept. The 1e-6 floor avoids division
            // by zero when every point shares a coordinate, such as a single joint.
            float olcek = Math.Min(alan.Width / Math.Max(x1 - x0, 1e-6f), alan.Height / Math.Max(y1 - y0, 1e-6f));
            System.Drawing.PointF Ekran(System.Drawing.PointF p) => new System.Drawing.PointF(alan.X + (p.X - x0) * olcek, alan.Y + (p.Y - y0) * olcek);
            g.Clear(BackColor);
            foreach (var f in cubuklar)
            {
                g.DrawLine(System.Drawing.Pens.Gray, Ekran(Iz((Vec3)f.J1)), Ekran(Iz((Vec3)f.J2)));
                // The red displaced shape is drawn only while a case is selected.
                if (Gosterilen != null)
                    g.DrawLine(System.Drawing.Pens.Red, Ekran(Iz(Yer(f.J1))), Ekran(Iz(Yer(f.J2))));
            }
            // Each restrained joint gets a filled triangle, 12 px wide and 10 px tall, below its
            // undeformed position.
            if (chkMest.Checked)
                foreach (var j in Model.Joints.Where(j => j.Rest != Restraint.None))
                {
                    var p = Ekran(Iz((Vec3)j));
                    g.FillPolygon(System.Drawing.Brushes.Blue, new[] { p, new System.Drawing.PointF(p.X - 6, p.Y + 10), new System.Drawing.PointF(p.X + 6, p.Y + 10) });
                }
            // The selected step index is passed as the curve index, and the selected analysis's
            // APerf supplies the performance point.
            if (egri?.Count > 1)
                EgriCiz(g, grafik, egri, combPushAdim.SelectedIndex, (listPushAnal.SelectedItem as AnalPush).APerf);
        }

        /// <summary>
        /// Kapasite eğrisini (AnalPush.YerdKuv: kontrol düğümünün yer değiştirmesi - taban kesme
        /// kuvveti) alana eksenleri ve en büyük değerleriyle çizer; seçili adımın noktası kırmızı,
        /// bulunduysa performans noktası (itme adımı içindeki oranıyla; platoda sabit kuvvetle) yeşil,
        /// yapı hasarıyla.
        /// </summary>
        private void EgriCiz(System.Drawing.Graphics g, System.Drawing.RectangleF alan, System.Collections.Generic.List<Vec2> egri, int secili, AnalPerformNonlin perf)
        {
            // Both ranges are widened to include zero, so the axes through the origin always fall
            // inside the box.
            double x0 = Math.Min(0, egri.Min(p => p.X)), x1 = Math.Max(0, egri.Max(p => p.X)), y0 = Math.Min(0, egri.Min(p => p.Y)), y1 = Math.Max(0, egri.Max(p => p.Y));
            // The mapping puts y = y0 at the box bottom, so y grows upward. The 1e-12 floor guards
            // a curve with a zero range.
            System.Drawing.PointF Ekran(double x, double y) => new System.Drawing.PointF(alan.X + (float)((x - x0) / Math.Max(x1 - x0, 1e-12) * alan.Width), alan.Bottom - (float)((y - y0) / Math.Max(y1 - y0, 1e-12) * alan.Height));
            g.DrawLine(System.Drawing.Pens.Black, Ekran(x0, 0), Ekran(x1, 0));
            g.DrawLine(System.Drawing.Pens.Black, Ekran(0, y0), Ekran(0, y1));
            // The labels show the range maxima, which are never below 0.
            g.DrawString("Taban kesme " + y1.ToString("G4"), Font, System.Drawing.Brushes.Black, Ekran(0, y1));
            g.DrawString("Yer değiştirme " + x1.ToString("G4"), Font, System.Drawing.Brushes.Black, alan.Right - 150, alan.Bottom + 4);
            g.DrawLines(System.Drawing.Pens.Blue, egri.Select(p => Ekran(p.X, p.Y)).ToArray());
            // An index of -1 (nothing selected) or past the curve's end draws no red marker.
            if (secili >= 0 && secili < egri.Count)
            {
                var n = Ekran(egri[secili].X, egri[secili].Y);
                g.FillEllipse(System.Drawing.Brushes.Red, n.X - 4, n.Y - 4, 8, 8);
            }
            if (perf?.PerfNokBulundu == true)
            {
                // b is curve point PerfNokSagItmeNo and a is the point before it, or the origin
                // when b is the first point.
                Vec2 a = perf.PerfNokSagItmeNo > 0 ? egri[perf.PerfNokSagItmeNo - 1] : new Vec2(0, 0), b = egri[perf.PerfNokSagItmeNo];
                double c = perf.PerfNokSagCarpan;
                // Interpolates linearly with c. Beyond b (c > 1), displacement keeps extrapolating
                // while force stays at b.Y. With a = (0.02, 100) and b = (0.04, 150), c = 0.5
                // gives (0.03, 125) and c = 1.5 gives (0.05, 150).
                var p = Ekran(a.X + (b.X - a.X) * c, c > 1 ? b.Y : a.Y + (b.Y - a.Y) * c);
                g.FillEllipse(System.Drawing.Brushes.Green, p.X - 5, p.Y - 5, 10, 10);
                g.DrawString(AnalPerformNonlin.YapiHasariStr(perf.YapiHasar), Font, System.Drawing.Brushes.Green, p);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butAnim_Click(object sender, EventArgs e)
        {
            // Toggles the animation. On stop the phase returns to 1 so the full scaled shape shows
            // again. AnimAdim is not reset, so a restart continues from the last step.
            timer1.Enabled = !timer1.Enabled;
            if (!timer1.Enabled)
            {
                Evre = 1;
                Invalidate();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butAnimResim_Click(object sender, EventArgs e)
        {
            // Bir animasyon turunun kareleri geçici klasöre resim olarak kaydedilir.
            ResimKaydet = Path.Combine(Path.GetTempPath(), "FItmeAnalSonuc");
            // Each run writes to the same temp subfolder with the same 20 file names.
            Directory.CreateDirectory(ResimKaydet);
            // ResimNo ≥ 0 tells timer1_Tick to save each frame. Enabling the timer here also
            // starts the animation if it was stopped.
            ResimNo = 0;
            timer1.Enabled = true;
        }
        private void chkSD_CheckedChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Target path used when animation frames are saved as images.
        /// </summary>
        string ResimKaydet;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkMest_CheckedChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void combPushAdim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A step that is not an LCaseRes becomes null, which leaves only the undeformed
            // frames.
            Gosterilen = combPushAdim.SelectedItem as FESolver2.LCaseRes;
            Invalidate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstModal_SelectedIndexChanged(object sender, EventArgs e)
        {
            Gosterilen = lstModal.SelectedItem as FESolver2.LCaseRes;
            Invalidate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listPushAnal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Seçili itme analizinin adımları.
            combPushAdim.Items.Clear();
            // Steps are loaded only when the model has a solver whose result for this analysis is
            // a SolvePush with a step list.
            if (listPushAnal.SelectedItem is AnalPush apush && Model.Solver2?.FindSolve(apush) is FESolver2.SolvePush push && push.Steps != null)
                combPushAdim.Items.AddRange(push.Steps.ToArray());
            // Selecting the last step raises combPushAdim_SelectedIndexChanged, which makes the
            // final step the displayed case.
            if (combPushAdim.Items.Count > 0)
                combPushAdim.SelectedIndex = combPushAdim.Items.Count - 1;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Evre sinüs biçiminde -1 ile 1 arasında gider gelir; 20 adım bir tur.
            Evre = Math.Cos(2 * Math.PI * (++AnimAdim % 20) / 20);
            Invalidate();
            // While saving, Ciz also draws into a bitmap of client size. This happens apart from
            // the screen repaint that Invalidate queues.
            if (ResimNo >= 0)
            {
                using (var bmp = new System.Drawing.Bitmap(ClientSize.Width, ClientSize.Height))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                        Ciz(g);
                    bmp.Save(Path.Combine(ResimKaydet, "Anim" + ResimNo + ".png"), ImageFormat.Png);
                }
                // After 20 saved frames, one full cycle, both saving and the timer stop.
                if (++ResimNo == 20)
                {
                    ResimNo = -1;
                    timer1.Enabled = false;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FItmeAnalonSuc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps ticks from redrawing or saving after the form closes.
            timer1.Enabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtDispCarp_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse keeps the previous factor, so partial input such as "-"
            // changes nothing.
            if (double.TryParse(txtDispCarp.Text, out double carp))
            {
                DispCarp = carp;
                Invalidate();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butGrpSif_Click(object sender, EventArgs e)
        {
            // Grafik başa döner: seçim, çarpan ve animasyon sıfırlanır.
            timer1.Enabled = false;
            // ClearSelected and the text reset raise their own change handlers. The pushover
            // selection is kept, so its capacity curve still appears.
            Gosterilen = null;
            Evre = 1;
            lstModal.ClearSelected();
            txtDispCarp.Text = "1";
            Invalidate();
        }
        /// <summary>
        /// The left panel docks at 220 px, which Ciz subtracts from the drawing area. The timer
        /// ticks every 100 ms.
        /// </summary>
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
            // Disposing components also disposes timer1, which was created in that container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
