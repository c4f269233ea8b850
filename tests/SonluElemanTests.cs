using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Genel;
using SonElForms;
using SonluEleman;
using Xunit;

namespace Tests
{
    public class SonluElemanTests
    {
        [Fact]
        public void SeismicSpectrumReadsItsOwnTableAndConvertsToSdSa()
        {
            // Ground C, spectrum type 1: S = 1.5, Tb = 0.4, Tc = 0.8, Td = 2; q = 1, so the plateau is 3.75.
            var spc = new AnalDeprem.Spectrum("C-1", 0.4, 1, 'C', 1, 0.5);

            Assert.Equal(AnalDeprem.Spectrum.SpekDegSa, spc.Spektrum.Count);
            Assert.Equal(1.0, spc.Value(0), 9);        // 2/3·S at T = 0
            Assert.Equal(3.75, spc.Value(0.4), 9);     // rises to the plateau at Tb
            Assert.Equal(3.75, spc.Value(0.65), 9);    // plateau up to Tc
            Assert.Equal(3.0, spc.Value(1.0), 9);      // 3.75·Tc/T between Tc and Td
            Assert.Equal(6.0 / 9, spc.Value(3.0), 9);  // 3.75·Tc·Td/T² beyond Td
            Assert.Equal(0.5, spc.Value(3.9), 9);      // floored at Beta (0.39 unfloored)

            // Sd-Sa form: X = Sd = Sa·T²/(4π²), Y scaled by the ground acceleration.
            var sdsa = spc.Spect2SdSa();
            Assert.Equal(3.0 * 0.4 / (4 * System.Math.PI * System.Math.PI), sdsa[10].X, 9);
            Assert.Equal(3.0 * 0.4, sdsa[10].Y, 9);

            // Spectral displacement at T = 1 s: Sa·g·T²/(4π²) with Sa = 3.0·0.4 (in g).
            Assert.Equal(3.0 * 0.4 * 9.80665 / (4 * System.Math.PI * System.Math.PI), spc.Value_Sde(1.0), 9);

            // A copy of a code spectrum keeps its own points.
            var copy = (AnalDeprem.Spectrum)spc.Copy();
            Assert.Equal(3.0, copy.Value(1.0), 9);
            Assert.Equal(0.5, copy.Value(3.9), 9);
        }

        [Fact]
        public void SymmetricSystemIsSolvedFromItsUpperTriangle()
        {
            // [[4, 1], [1, 3]] x = [1, 2], stored as its upper triangle.
            var k = new AnalizFonkPub.UpperSparseMatrix(2)
            {
                _rows = new[] { new Dictionary<int, double> { { 0, 4 }, { 1, 1 } }, new Dictionary<int, double> { { 1, 3 } } }
            };
            var solver = new AnalizFonkPub.UpperSparseMatrix.IntelMathLibrary(k, false);
            Assert.Equal(0, solver.SolveEq(new[] { 1.0, 2.0 }, false, out double[] x));
            Assert.Equal(1.0 / 11, x[0], 12);
            Assert.Equal(7.0 / 11, x[1], 12);

            // An unstable (not positive definite) system gives an error code and no result.
            k._rows = new[] { new Dictionary<int, double> { { 0, 1 }, { 1, 2 } }, new Dictionary<int, double> { { 1, 1 } } };
            Assert.Equal(-1, new AnalizFonkPub.UpperSparseMatrix.IntelMathLibrary(k, false).SolveEq(new[] { 1.0, 2.0 }, false, out x));
            Assert.Null(x);
        }

        [Fact]
        public void CantileverIsSolvedByRunAnalAgainstBeamFormulas()
        {
            // Horizontal cantilever along X, fixed at x = 0: E = 2e8, I3 = 8e-5 (vertical bending), L = 3.
            var f = new FEModel();
            var mat = f.AddMaterial("S", 2e8, 0.3);
            var frm = f.AddFrame(0, 0, 0, 3, 0, 0, f.AddFrameSec("G", 0.01, 1e-5, 2e-5, 8e-5, mat));
            frm.J1.Rest = Restraint.RestFixed;
            var tekil = f.FindLoadCase("P", AddNew: true);
            var yayili = f.FindLoadCase("W", AddNew: true);
            frm.J2.AddLoad(-10, tekil, Restraint.UZ);
            frm.AddLoad(-4, -4, 0, 1, yayili, Frame.Load.Direction.GlobalZ);
            var comb = new AnalLinear("P+2W");
            comb.LCases[tekil] = 1;
            comb.LCases[yayili] = 2;
            f.AnalCases.Add(comb);

            Assert.True(f.RunAnal());
            var p = f.Solver2.FindResult(tekil);
            Assert.Equal(-10 * 27 / (3 * 2e8 * 8e-5), p.JntDisp(frm.J2)[2], 9);   // PL³/3EI
            Assert.Equal(10 * 9 / (2 * 2e8 * 8e-5), p.JntDisp(frm.J2)[4], 9);     // PL²/2EI about Y
            Assert.Equal(10, p.JntReact(frm.J1)[2], 6);                            // vertical reaction P
            Assert.Equal(-30, p.JntReact(frm.J1)[4], 6);                           // fixed-end moment PL
            Assert.Equal(-15, frm.CalcReact(tekil, Frame.CubYon.M13_M3_KRS, 0.5), 6);   // M3 = -P(L - x), hogging
            Assert.Equal(-4 * 9 / 8.0, frm.CalcReact(yayili, Frame.CubYon.M13_M3_KRS, 0.5), 6); // -w(L - x)²/2
            Assert.Equal(-4 * 81 / (8 * 2e8 * 8e-5), f.Solver2.FindResult(yayili).JntDisp(frm.J2)[2], 9); // wL⁴/8EI
            Assert.Equal(-0.005625 - 2 * 0.00253125, f.Solver2.FindResult(comb.FirstLCase).JntDisp(frm.J2)[2], 9);

            // The same model as an OpenSees input: fixed node 1, the beam with A E G J Iy Iz, the tip
            // load, and the vertical load along the beam's local y axis.
            string tcl = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".tcl");
            FEModel.OpenSeesData.PrepareAndSave(f, tcl);
            var satir = System.IO.File.ReadAllLines(tcl);
            Assert.Contains("fix 1 1 1 1 1 1 1", satir);
            Assert.Contains(satir, x => x.StartsWith("element elasticBeamColumn 1 1 2 0.01 200000000 ") && x.EndsWith(" 1E-05 2E-05 8E-05 1"));
            Assert.Contains("load 2 0 0 -10 0 0 0", satir);
            Assert.Contains("eleLoad -ele 1 -type -beamUniform -4 0 0", satir);
        }

        [Fact]
        public void HingedBeamWrittenAsS2kIsReadBackAndSolvedTheSame()
        {
            // Cantilever 0-3 carrying at its tip a span 3-6 hinged there (M3 released) on a roller at 6;
            // P = 20 at mid-span puts P/2 on the cantilever tip: δ = (P/2)L³/3EI, halved by the spring.
            var f = new FEModel();
            var mat = f.AddMaterial("S", 2e8, 0.3);
            var sec = f.AddFrameSec("G", 0.01, 1e-5, 2e-5, 8e-5, mat);
            var konsol = f.AddFrame(0, 0, 0, 3, 0, 0, sec);
            var aciklik = f.AddFrame(3, 0, 0, 6, 0, 0, sec);
            konsol.J1.Rest = Restraint.RestFixed;
            aciklik.J2.Rest = Restraint.UZ;
            aciklik.MafI = Frame.CubYon.M13_M3_KRS;
            aciklik.AddLoad(-20, -20, 0.5, 0.5, f.FindLoadCase("P", AddNew: true), Frame.Load.Direction.GlobalZ);
            // A spring of 3EI/L³ under the tip halves its drop; a held slab rides along in the file.
            f.AddSpring(konsol.J2, new[] { 0, 0, 3 * 2e8 * 8e-5 / 27, 0, 0, 0 });
            var doseme = f.AddShell(new Vec3(0, 5, 0), new Vec3(1, 5, 0), new Vec3(1, 6, 0), new Vec3(0, 6, 0), new ShellSect("D", mat, 0.2));
            foreach (var j in doseme.Joints)
                j.Rest = Restraint.RestFixed;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".s2k");
            Assert.True(f.SaveS2k(path));

            var oku = new FEModel().ReadS2k(path);
            Assert.True(oku.Success, oku.Warnings.FirstOrDefault()?.Warn);
            var g = oku.MODEL;
            Assert.Equal(7, g.Joints.Count);
            Assert.Equal(0.2, ((Shell4)g.Shells[doseme.Name]).Section.h, 9);
            Assert.Equal(Frame.CubYon.M13_M3_KRS, g.FindFrame(aciklik.Name).MafI);
            Assert.True(g.RunAnal());
            var res = g.Solver2.FindResult(g.FindLoadCase("P"));
            Assert.Equal(-10 * 27 / (6 * 2e8 * 8e-5), res.JntDisp(g.FindJoint(3, 0, 0))[2], 9);
            Assert.Equal(10, res.JntReact(g.FindJoint(6, 0, 0))[2], 6);
            // In the OpenSees input the span is released in M3 (about its local z) at its I end, the
            // slab is a four-node shell on its corners with its E, ν and h, the spring ties the tip
            // to a held node along Z.
            string tcl = System.IO.Path.ChangeExtension(path, ".tcl");
            FEModel.OpenSeesData.PrepareAndSave(f, tcl);
            var satir = System.IO.File.ReadAllLines(tcl);
            Assert.Contains(satir, x => x.StartsWith("element elasticBeamColumn 2 2 3 ") && x.EndsWith(" 2 -releasez 1"));
            Assert.Contains("section ElasticMembranePlateSection 1 200000000 0.3 0.2 0", satir);
            Assert.Contains("element ShellMITC4 3 4 5 6 7 1", satir);
            Assert.Contains("element zeroLength 4 8 2 -mat 1 -dir 3", satir);          // the spring to a held node 8
            Assert.Contains("uniaxialMaterial Elastic 1 " + (3 * 2e8 * 8e-5 / 27).ToString("R", System.Globalization.CultureInfo.InvariantCulture), satir);
        }

        [Fact]
        public void SpringsAddTheirStiffnessToTheFrames()
        {
            // Column of height 4 (3EI/L³ = 3·2e8·8e-5/64 = 750 along X) with a spring of 250 to the
            // ground at its top, and a free joint hung from the top by a spring of 100 along Z.
            var f = new FEModel();
            var kol = f.AddFrame(0, 0, 0, 0, 0, 4, f.AddFrameSec("G", 0.01, 1e-5, 2e-5, 8e-5, f.AddMaterial("S", 2e8, 0.3)));
            kol.J1.Rest = Restraint.RestFixed;
            f.AddSpring(kol.J2, new double[] { 250, 0, 0, 0, 0, 0 });
            var asili = f.AddJoint(0, 0, 3, false);
            asili.Rest = Restraint.RestFixed & ~Restraint.UZ;
            f.AddSpring(kol.J2, asili, 0, 0, 100);
            var lc = f.FindLoadCase("P", AddNew: true);
            kol.J2.AddLoad(10, lc, Restraint.UX);
            asili.AddLoad(-5, lc, Restraint.UZ);

            Assert.True(f.RunAnal());
            var res = f.Solver2.FindResult(lc);
            Assert.Equal(10 / (750 + 250.0), res.JntDisp(kol.J2)[0], 9);
            // The hung joint drops by the spring's stretch plus the column's shortening 5L/EA.
            Assert.Equal(-5 / 100.0 - 5 * 4 / (2e8 * 0.01), res.JntDisp(asili)[2], 9);

            // A 2 x 1 mat on a Winkler soil of 1000 under 100 spread evenly settles q/k = 50/1000.
            var g = new FEModel();
            var temel = g.AddShell(new Vec3(0, 0, 0), new Vec3(2, 0, 0), new Vec3(2, 1, 0), new Vec3(0, 1, 0), new ShellSect("T", g.AddMaterial("C", 3e7, 0.2), 0.5));
            g.Edit.AssignSoilSpring(temel, 1000);
            var q = g.FindLoadCase("Q", AddNew: true);
            foreach (var j in temel.Joints)
            {
                j.Rest = Restraint.UX | Restraint.UY | Restraint.RZ;
                j.AddLoad(-25, q, Restraint.UZ);
            }
            Assert.True(g.RunAnal());
            Assert.All(temel.Joints, j => Assert.Equal(-0.05, g.Solver2.FindResult(q).JntDisp(j)[2], 9));
        }

        [Fact]
        public void SlabOnItsFourCornersHandsEachAQuarter()
        {
            // A 5 m x 4 m slab of 10 x 8 four-node shells, h = 0.2, pinned at its corners alone,
            // its weight 25·0.2 = 5 kN/m² put on the joints by their shares of area: 100 kN in
            // all, and by the plan's symmetry each corner carries a quarter, 25 kN.
            var f = new FEModel();
            var sec = new ShellSect("D", f.AddMaterial("C", 3e7, 0.2), 0.2);
            var g = f.FindLoadCase("G", AddNew: true);
            for (int i = 0; i < 10; i++)
                for (int k = 0; k < 8; k++)
                    f.AddShell(0.5 * i, 0.5 * k, 0.5 * i + 0.5, 0.5 * k + 0.5, 0, sec);
            foreach (var j in f.Joints)
            {
                bool kenarx = j.X == 0 || j.X == 5, kenary = j.Y == 0 || j.Y == 4;
                j.AddLoad(-5 * 0.25 * (kenarx ? 0.5 : 1) * (kenary ? 0.5 : 1), g, Restraint.UZ);
                if (kenarx && kenary)
                    j.Rest = Restraint.UX | Restraint.UY | Restraint.UZ;
            }
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".s2k");
            Assert.True(f.SaveS2k(path));

            var model = new FEModel().ReadS2k(path).MODEL;
            Assert.True(model.RunAnal());
            var res = model.Solver2.FindResult(model.FindLoadCase("G"));
            Assert.All(new[] { (0, 0), (5, 0), (5, 4), (0, 4) }, c => Assert.Equal(25, res.JntReact(model.FindJoint(c.Item1, c.Item2, 0))[2], 6));
        }

        [Fact]
        public void S2kAreasNamedLikeAutomaticNamesAreKeptUnderTheirOwn()
        {
            // A 6 m x 4 m slab of 24 shells of 1 m, its areas named S00 ... S53 (the 10th's
            // automatic name is S10, the 5th's own), pinned at its corners: read back it keeps its
            // 24 shells, its 5 kN/m² x 24 m² = 120 kN handing each corner a quarter, 30 kN.
            var f = new FEModel();
            var sec = new ShellSect("D", f.AddMaterial("C", 3e7, 0.2), 0.2);
            var g = f.FindLoadCase("G", AddNew: true);
            var alanlar = Enumerable.Range(0, 24).Select(n => f.AddShell(n / 4, n % 4, n / 4 + 1, n % 4 + 1, 0, sec)).ToArray();
            f.Shells.Clear();
            for (int n = 0; n < 24; n++)
                f.Shells[alanlar[n].Name = "S" + n / 4 + n % 4] = alanlar[n];
            foreach (var j in f.Joints)
            {
                bool kenarx = j.X == 0 || j.X == 6, kenary = j.Y == 0 || j.Y == 4;
                j.AddLoad(-5 * (kenarx ? 0.5 : 1) * (kenary ? 0.5 : 1), g, Restraint.UZ);
                if (kenarx && kenary)
                    j.Rest = Restraint.UX | Restraint.UY | Restraint.UZ;
            }
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".s2k");
            Assert.True(f.SaveS2k(path));

            var model = new FEModel().ReadS2k(path).MODEL;
            Assert.Equal(24, model.Shells.Count);
            Assert.True(model.RunAnal());
            var res = model.Solver2.FindResult(model.FindLoadCase("G"));
            Assert.All(new[] { (0, 0), (6, 0), (6, 4), (0, 4) }, c => Assert.Equal(30, res.JntReact(model.FindJoint(c.Item1, c.Item2, 0))[2], 6));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ShellStripPassesTheMembraneAndBendingPatchTests(bool dortgen)
        {
            // Strip 2 x 1, h = 0.1, ν = 0, of two triangles (DKT + CST) or one quadrilateral
            // (Mindlin + isoparametric), fixed along x = 0. Uniform tension P stretches it
            // PL/(E·b·h); end moments M bend it at a constant curvature M/EI, I = b·h³/12: the
            // tip turns ML/EI and drops ML²/2EI.
            var f = new FEModel();
            var kabuk = new ShellSect("K", f.AddMaterial("C", 3e7, 0), 0.1);
            if (dortgen)
                f.AddShell(new Vec3(0, 0, 0), new Vec3(2, 0, 0), new Vec3(2, 1, 0), new Vec3(0, 1, 0), kabuk);
            else
            {
                f.AddShell(0, 0, 0, 2, 0, 0, 2, 1, 0, kabuk);
                f.AddShell(0, 0, 0, 2, 1, 0, 0, 1, 0, kabuk);
            }
            f.FindJoint(0, 0, 0).Rest = f.FindJoint(0, 1, 0).Rest = Restraint.RestFixed;
            var uc = new[] { f.FindJoint(2, 0, 0), f.FindJoint(2, 1, 0) };
            var cekme = f.FindLoadCase("P", AddNew: true);
            var moment = f.FindLoadCase("M", AddNew: true);
            foreach (var j in uc)
            {
                j.AddLoad(50, cekme, Restraint.UX);
                j.AddLoad(0.5, moment, Restraint.RY);
            }

            Assert.True(f.RunAnal());
            double ei = 3e7 * 0.1 * 0.1 * 0.1 / 12;
            foreach (var j in uc)
            {
                Assert.Equal(100 * 2 / (3e7 * 0.1), f.Solver2.FindResult(cekme).JntDisp(j)[0], 9);
                Assert.Equal(1 * 2 / ei, f.Solver2.FindResult(moment).JntDisp(j)[4], 9);
                Assert.Equal(-1 * 4 / (2 * ei), f.Solver2.FindResult(moment).JntDisp(j)[2], 9);
            }
            // Forces per width at the joints of the first shell (its axis 1 along X): N11 = P/b, M11 = M/b.
            var ilk = f.Shells.Values.First();
            Assert.All(ilk.CalcStress(cekme, Shell.Gerilme.N11), n => Assert.Equal(100, n, 6));
            Assert.All(ilk.CalcStress(moment, Shell.Gerilme.M11), m => Assert.Equal(1, m, 6));
        }

        [Fact]
        public void ModalAndSpectrumResultsOfAColumnWithATopMassFollowTheCantileverStiffness()
        {
            // Massless column of height 4 with a mass of 10 at its top: ω² = 3EI/(mL³) in each direction.
            var f = new FEModel();
            var mat = f.AddMaterial("S", 2e8, 0.3);
            var kol = f.AddFrame(0, 0, 0, 0, 0, 4, f.AddFrameSec("G", 0.01, 1e-5, 2e-5, 8e-5, mat));
            kol.J1.Rest = Restraint.RestFixed;
            kol.J2.Kutle = new double[] { 10, 10, 10, 0, 0, 0 };
            var modal = new AnalDinamik("Modal", f) { MaxModeNum = 2 };
            f.AnalCases.Add(modal);
            // A flat spectrum Sa = 5 along Y: only mode 1 takes part, so the top moves Sa/ω₁².
            var rs = new AnalDeprem("RS", modal, new AnalDeprem.Spectrum("Sabit", new List<Vec2> { new Vec2(0, 1), new Vec2(10, 1) }), 5, Restraint.UY);
            f.AnalCases.Add(rs);
            // A ground acceleration step of 1 along Y: the top moves -(1 - cos ωt)/ω², reaching -2/ω² at T/2.
            double w2 = 3 * 2e8 * 2e-5 / 64 / 10, yarimT = System.Math.PI / System.Math.Sqrt(w2);
            var th = new AnalTimeHistNonlin("TH", new AnalTimeHistNonlin.NonLinLineer(), new Vec2(0, 0), yarimT / 100);
            th.Serbestlikler.Add(new AnalTimeHistBase.RunFreedom(1, new AnalTimeHistBase.Function("Basamak", new List<Vec2> { new Vec2(0, 1), new Vec2(2 * yarimT, 1) })));
            f.AnalCases.Add(th);
            // The same by HHT-α (α = -0.05): its numerical damping is negligible at dt = T/200.
            var hht = new AnalTimeHistNonlin("HHT", new AnalTimeHistNonlin.NonLinLineer(), new Vec2(0, 0), yarimT / 100) { IntType = AnalTimeHistNonlin.IntegrationTypes.HiblerHughesTaylor };
            hht.Serbestlikler.AddRange(th.Serbestlikler);
            f.AnalCases.Add(hht);

            Assert.True(f.RunAnal());
            // Weak axis (I2, sway along Y) first, then the strong axis (I3, along X).
            Assert.Equal(2 * System.Math.PI * System.Math.Sqrt(10 * 64 / (3 * 2e8 * 2e-5)), modal.Periyot(0), 9);
            Assert.Equal(2 * System.Math.PI * System.Math.Sqrt(10 * 64 / (3 * 2e8 * 8e-5)), modal.Periyot(1), 9);
            Assert.Equal(10, modal.PeriyotBil[0].Fn[1], 9);   // all the mass takes part along Y in mode 1
            Assert.Equal(new[] { 1.0, 1.0, 0.0 }, modal.rnTop.Select(x => System.Math.Round(x, 9)));
            Assert.Equal(5 * 10 * 64 / (3 * 2e8 * 2e-5), f.Solver2.FindResult(rs.FirstLCase).JntDisp(kol.J2)[1], 9);
            var adimlar = ((FESolver2.SolveTH)f.Solver2.FindSolve(th)).Steps;
            Assert.Equal(-2 / w2, adimlar[99].JntDisp(kol.J2)[1], 3);
            Assert.Equal(-2 / w2, ((FESolver2.SolveTH)f.Solver2.FindSolve(hht)).Steps[99].JntDisp(kol.J2)[1], 3);

            // The results form lists both modes and shows the one selected.
            using (var form = new FItmeAnalSonuc(f))
            {
                form.Show();
                var modlar = (ListBox)form.Controls.Find("lstModal", true)[0];
                Assert.Equal(2, modlar.Items.Count);
                modlar.SelectedIndex = 1;
                Application.DoEvents();
                form.Close();
            }
        }

        [Fact]
        public void PortalPushoverYieldsItsHingesUpToTheSwayMechanism()
        {
            // Fixed-base portal, h = 4, span 6, equal EI (axial stiffness large): under H at the top
            // the base moments are 1.2H and the top moments 0.8H (k = Ib·h / (Ic·L) = 2/3). With
            // Mp = 100 at every member end the bases yield at H = 100/1.2; the pinned-base portal
            // then takes H·h/2 at each top, so the tops yield at H = 4Mp/h = 100: a sway mechanism.
            var f = new FEModel();
            var sec = f.AddFrameSec("G", 1, 1e-4, 1e-4, 1e-4, f.AddMaterial("S", 2e8, 0.3));
            var kolonlar = new[] { f.AddFrame(0, 0, 0, 0, 0, 4, sec), f.AddFrame(6, 0, 0, 6, 0, 4, sec) };
            var kiris = f.AddFrame(0, 0, 4, 6, 0, 4, sec);
            var mp = new DesignM3T(sec, null);
            mp.Kap[0].M3 = 100;
            mp.Kap[1].M3 = -100;
            f.Edit.AssignPlasHngToEmptyFrames(f.Frames.OfType<Frame>().SelectMany(c => new[] { 0.0, 1.0 }.Select(r => new FramePlasHinge(c, r, mp, FramePlasHinge.HingeTypes.M3))).ToArray());
            var sabit = f.FindLoadCase("G", AddNew: true);
            var yatay = f.FindLoadCase("H", AddNew: true);
            foreach (var k in kolonlar)
            {
                k.J1.Rest = Restraint.RestFixed;
                k.J2.AddLoad(-50, sabit, Restraint.UZ);   // axial only: no moments
            }
            kiris.J1.AddLoad(1, yatay, Restraint.UX);
            var push = new AnalPush("Push", sabit, yatay, kiris.J2, new Vec3(1, 0, 0));
            f.AnalCases.Add(push);
            // The same pushed by the first sway mode (M·φ with equal masses at the top joints).
            kiris.J1.Kutle = new double[] { 10, 10, 10, 0, 0, 0 };
            kiris.J2.Kutle = new double[] { 10, 10, 10, 0, 0, 0 };
            var modal = new AnalPush("Modal", sabit, new AnalDeprem("Mod", new AnalDinamik("Modlar", f) { MaxModeNum = 3 }), kiris.J2, new Vec3(1, 0, 0));
            f.AnalCases.Add(modal);
            // Stopped at H = 90 (bases yielded) and continued from there: the continuation ends at 100.
            var ilk = new AnalPush("Ilk", sabit, yatay, kiris.J2, new Vec3(1, 0, 0)) { YukArtimKatsayisiLimiti = 90 };
            var devam = new AnalPush("Devam", ilk, yatay, kiris.J2, new Vec3(1, 0, 0));
            f.AnalCases.Add(devam);

            Assert.True(f.RunAnal());
            var egri = push.YerdKuv();
            Assert.Equal(5, egri.Count);                    // gravity, two bases, two tops
            Assert.Equal(0, egri[0].Y, 9);
            Assert.Equal(100 / 1.2, egri[1].Y, 2);
            // Elastic up to the first hinges: V/d is the storey stiffness 24EI/h³·(6k+1)/(6k+4).
            Assert.Equal(24 * 2e8 * 1e-4 / 64 * 5 / 8, egri[1].Y / egri[1].X, 0);
            Assert.Equal(100, egri[4].Y, 3);
            var cozum = (FESolver2.SolvePush)f.Solver2.FindSolve(push);
            Assert.Equal(FEModel.cl("Mekanizma oluştu", "Mechanism formed"), cozum.Result);
            Assert.Equal(4, ((AnalPush.PushStepInfo)cozum.Steps[4].Tag).HingeSolv.Count(h => h.Active == 1));
            Assert.Equal(Frame.CubYon.YOK, kolonlar[0].MafI);   // the member releases are restored
            Assert.Equal(100, modal.YerdKuv().Last().Y, 3);
            // In spectral terms (unit-mass mode, the top joints alike): Γ = √20, M* = 20, Γ·φ = 1.
            var adrs = Assert.Single(modal.YerdIvmeSdSaN());
            Assert.Equal(modal.YerdKuv().Last().X, adrs.Last().X, 6);
            Assert.Equal(100 / 20.0, adrs.Last().Y, 3);
            Assert.Empty(push.YerdIvmeSdSaN());
            Assert.Equal(90, ilk.YerdKuv().Last().Y, 6);
            Assert.Equal(90, devam.YerdKuv().First().Y, 6);
            Assert.Equal(100, devam.YerdKuv().Last().Y, 3);

            // The results form lists the pushovers and, one selected, its steps beside its curve.
            using (var form = new FItmeAnalSonuc(f))
            {
                form.Show();
                ((ListBox)form.Controls.Find("listPushAnal", true)[0]).SelectedItem = push;
                Assert.Equal(5, ((ComboBox)form.Controls.Find("combPushAdim", true)[0]).Items.Count);
                using (var resim = new System.Drawing.Bitmap(form.Width, form.Height))
                {
                    form.DrawToBitmap(resim, new System.Drawing.Rectangle(0, 0, form.Width, form.Height));
                    var mavi = System.Drawing.Color.Blue.ToArgb();   // only the curve is blue
                    Assert.Contains(Enumerable.Range(0, resim.Width * resim.Height), i => resim.GetPixel(i % resim.Width, i / resim.Width).ToArgb() == mavi);
                }
                form.Close();
            }
        }

        [Fact]
        public void PortalInTheYZPlanePushedAlongYYieldsItsColumnsAboutTheirMinorAxis()
        {
            // The portal above turned into the Y-Z plane: pushed along Y its columns bend about
            // their local 2 axis (M2) and its beam in its vertical plane (M3). Every end has an M2
            // hinge at Mpc = 100 and an M3 hinge at Mpb = 80: the bases yield at H = 100/1.2, the
            // beam ends (top moments 0.8·83.33 + 2ΔH) at ΔH = 6.67, so the sway mechanism stands
            // at H = 2(Mpc + Mpb)/h = 90 with two M2 and two M3 hinges.
            var f = new FEModel();
            var sec = f.AddFrameSec("G", 1, 1e-4, 1e-4, 1e-4, f.AddMaterial("S", 2e8, 0.3));
            var kolonlar = new[] { f.AddFrame(0, 0, 0, 0, 0, 4, sec), f.AddFrame(0, 6, 0, 0, 6, 4, sec) };
            var kiris = f.AddFrame(0, 0, 4, 0, 6, 4, sec);
            var mp = new DesignM3T(sec, null);
            (mp.Kap[0].M2, mp.Kap[1].M2, mp.Kap[0].M3, mp.Kap[1].M3) = (100, -100, 80, -80);
            var tipler = new[] { FramePlasHinge.HingeTypes.M2, FramePlasHinge.HingeTypes.M3 };
            f.Edit.AssignPlasHngToEmptyFrames(f.Frames.OfType<Frame>().SelectMany(c => new[] { 0.0, 1.0 }.SelectMany(r => tipler.Select(t => new FramePlasHinge(c, r, mp, t)))).ToArray());
            var sabit = f.FindLoadCase("G", AddNew: true);
            var yatay = f.FindLoadCase("H", AddNew: true);
            foreach (var k in kolonlar)
                k.J1.Rest = Restraint.RestFixed;
            kiris.J1.AddLoad(1, yatay, Restraint.UY);
            var push = new AnalPush("Push Y", sabit, yatay, kiris.J2, new Vec3(0, 1, 0));
            f.AnalCases.Add(push);

            Assert.True(f.RunAnal());
            var egri = push.YerdKuv();
            Assert.Equal(100 / 1.2, egri[1].Y, 2);
            Assert.Equal(90, egri.Last().Y, 3);
            var cozum = (FESolver2.SolvePush)f.Solver2.FindSolve(push);
            var akan = ((AnalPush.PushStepInfo)cozum.Steps.Last().Tag).HingeSolv.Select((h, i) => h.Active == 1 ? f.PlasHinges[i] : null).Where(h => h != null).ToArray();
            Assert.Equal(new[] { kolonlar[0], kolonlar[1] }, akan.Where(h => h.HingeType == FramePlasHinge.HingeTypes.M2).Select(h => h.Frame).OrderBy(c => c.J1.Y));
            Assert.Equal(2, akan.Count(h => h.HingeType == FramePlasHinge.HingeTypes.M3 && h.Frame == kiris));
        }

        [Fact]
        public void PerformancePointOfAnElasticPerfectlyPlasticColumnFollowsTDY2007()
        {
            // Column h = 4, fixed, mass 10 on top, Mp = 100 at the base: k = 3EI/h³ = 937.5,
            // ω² = 93.75, T = 0.6489 s; modal push: Γ·φ = 1, M* = 10, so the capacity diagram
            // yields at ay = 25/10 = 2.5, dy = 25/937.5 = 0.02667, then a mechanism (plateau).
            // TDY 2007 spectrum Z4 (TA 0.2, TB 0.9): S = 1 at T; Sae = Ao·24.525.
            var f = new FEModel();
            var kol = f.AddFrame(0, 0, 0, 0, 0, 4, f.AddFrameSec("G", 1, 1e-4, 5e-5, 1e-4, f.AddMaterial("S", 2e8, 0.3)));
            kol.J1.Rest = Restraint.RestFixed;
            kol.J2.Kutle = new double[] { 10, 10, 10, 0, 0, 0 };
            var mp = new DesignM3T(kol.Section, null);
            (mp.Kap[0].M3, mp.Kap[1].M3) = (100, -100);
            f.Edit.AssignPlasHngToEmptyFrames(new[] { new FramePlasHinge(kol, 0, mp, FramePlasHinge.HingeTypes.M3) });
            var deprem = new AnalDeprem("Dep", new AnalDinamik("Modlar", f) { MaxModeNum = 3 }, new AnalDeprem.Spectrum("Z4", 0.2, 0.9), 24.525, Restraint.UX);
            var push = new AnalPush("Push", f.FindLoadCase("G", AddNew: true), deprem, kol.J2, new Vec3(1, 0, 0));
            var perf = new AnalPerformNonlin("Perf", push, 0.2);
            f.AnalCases.Add(perf);

            // Ao = 0.2: Sae = 4.905, Sde = 0.05232, Ry = 1.962 and T < TB: CR = (1 + 0.962·0.9/0.6489)/1.962
            // = 1.18971, Sdi = 0.062246 on the plateau (2.334·dy after the yield step); the column
            // hinge has yielded: life safety.
            Assert.True(f.RunAnal());
            Assert.Same(perf, push.APerf);
            Assert.Equal(0.062246, perf.d_ep_max, 5);
            Assert.Equal(1, perf.PerfNokSagItmeNo);
            Assert.Equal(2.3342, perf.PerfNokSagCarpan, 3);
            Assert.Equal(AnalPerformNonlin.YapiHasari.CanGuvenligi, perf.YapiHasar);
            // Ao = 0.05: Sae = 1.226 < ay, Ry = 1: Sdi = Sde = 0.01308, half way up the elastic step.
            perf.Ao = 0.05;
            Assert.True(f.RunAnal());
            Assert.Equal(0.01308, perf.d_ep_max, 5);
            Assert.Equal(0.4905, perf.PerfNokSagCarpan, 3);
            Assert.Equal(AnalPerformNonlin.YapiHasari.HemenKullanim, perf.YapiHasar);
        }

        [Fact]
        public void BothHingesAtTheFixedEndOfAProppedBeamStandTogether()
        {
            // Beam 0-8 fixed at 0, pinned at 8, loaded at mid-span by P down and P sideways: in each
            // plane the fixed end takes 3PL/16 = 1.5P and mid-span 5PL/32 = 1.25P. With Mp3 = 100 and
            // Mp2 = 105 the fixed end yields in M3 at P = 66.67, then in M2 at P = 70; mid-span then
            // yields in M3 at the propped mechanism P = 6Mp3/L = 75, both releases at 0 standing.
            var f = new FEModel();
            var sec = f.AddFrameSec("G", 1, 1e-4, 1e-4, 1e-4, f.AddMaterial("S", 2e8, 0.3));
            var ab = f.AddFrame(0, 0, 0, 4, 0, 0, sec);
            var bc = f.AddFrame(4, 0, 0, 8, 0, 0, sec);
            ab.J1.Rest = Restraint.RestFixed;
            bc.J2.Rest = Restraint.RestHinged;
            var mp = new DesignM3T(sec, null);
            (mp.Kap[0].M2, mp.Kap[1].M2, mp.Kap[0].M3, mp.Kap[1].M3) = (105, -105, 100, -100);
            var tipler = new[] { FramePlasHinge.HingeTypes.M2, FramePlasHinge.HingeTypes.M3 };
            f.Edit.AssignPlasHngToEmptyFrames(new[] { 0.0, 1.0 }.SelectMany(r => tipler.Select(t => new FramePlasHinge(ab, r, mp, t))).ToArray());
            var sabit = f.FindLoadCase("G", AddNew: true);
            var yuk = f.FindLoadCase("P", AddNew: true);
            ab.J2.AddLoad(-1, yuk, Restraint.UZ);
            ab.J2.AddLoad(1, yuk, Restraint.UY);
            var push = new AnalPush("Push", sabit, yuk, ab.J2, new Vec3(0, 0, -1));
            f.AnalCases.Add(push);

            Assert.True(f.RunAnal());
            Assert.Equal(new[] { 0, System.Math.Round(200 / 3.0, 6), 70, 75 }, push.YerdKuv().Select(p => System.Math.Round(p.Y, 6)));
            var cozum = (FESolver2.SolvePush)f.Solver2.FindSolve(push);
            Assert.Equal(FEModel.cl("Mekanizma oluştu", "Mechanism formed"), cozum.Result);
        }

        [Fact]
        public void StirrupRatiosFromABarDiameterInMillimetres()
        {
            // A Ø10 bar has π·0.01²/4 = 78.54e-6 m², against spacing and core sizes in metres.
            double a = System.Math.PI * 0.25 * 1e-4;
            var celik = new MaterialSTL("S420", 2e8, 0.3);

            // Hoop: 4A / (s·D) with s = 0.1, D = 0.4.
            var daire = new DesignBase.EtriyeOzDaire(10, celik) { EtrAra = 0.1f, D = 0.4f };
            Assert.Equal(4 * a / (0.1 * 0.4), daire.RhoSH(), 6);

            // 0.4 x 0.6 with 0.03 cover: core 0.34 x 0.54, (5.4 + 1)(3.4 + 1)·A in all, shared
            // 0.54 : 0.34 between the two directions over the core area 0.1836.
            var dikd = new DesignBase.EtriyeOzDikd(10, celik, 0.4f, 0.6f, 0.1f, 0.03f);
            var rho = dikd.RhoSH();
            Assert.Equal(6.4 * 4.4 * a * 0.54 / 0.88 / 0.1836, rho.X, 6);
            Assert.Equal(6.4 * 4.4 * a * 0.34 / 0.88 / 0.1836, rho.Y, 6);
        }

        private static DesignNM2M3 RectangleDesign(params double[] bars)
        {
            var beton = new MaterialCON("C25", 3e7, 0.2);
            var celik = new MaterialSTL("S420", 2e8, 0.3);
            var sect = new SectRect("K50x30", 0.5, 0.3, beton) { CubSa = bars.Length, DonTipSa = 1 };
            var des = new DesignNM2M3(sect, celik) { DonatiAlan = bars };
            // Yield points on a surface of revolution: 6 N levels × 8 directions.
            var nok = new Vec3[6, 8];
            for (int j = 0; j < 6; j++)
                for (int k = 0; k < 8; k++)
                {
                    double n = -2000 + 800 * j, r = 300 * System.Math.Sin(System.Math.PI * (j + 0.5) / 6), a = k * System.Math.PI / 4;
                    nok[j, k] = new Vec3(n, r * System.Math.Cos(a), r * System.Math.Sin(a));
                }
            des.Kap.KapaAkmaNokParam = nok;
            des.Kap.SekilAkmaNok = (Vec3[,])nok.Clone();
            return des;
        }

        [Fact]
        public void CapacitySurfaceOfARectangularSectionOpensInFKapasite()
        {
            // A general bar layout closes every band into a ring of faces.
            var genel = RectangleDesign(300, 200, 250, 300);
            genel.KapasiteEgriHesap();
            Assert.Equal(new[] { 8, 8, 8, 8, 8 }, genel.Kap.Yuzey.Select(b => b.Count));
            Assert.All(genel.Kap.Yuzey.SelectMany(b => b), y => Assert.Equal(1.0, y.Nor.Length, 9));

            // Four bars with equal opposite pairs take the special layout: rows 1 and 4 are fanned
            // from their first point and closed by an extra face, row 2 gets none.
            var simetrik = RectangleDesign(300, 200, 200, 300);
            simetrik.KapasiteEgriHesap();
            Assert.Equal(new[] { 2, 8, 0, 2, 8 }, simetrik.Kap.Yuzey.Select(b => b.Count));

            using (var form = new FKapasite(simetrik, null, null))
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Contains(form.Controls.Cast<Control>(), c => c.Name == "panL");
                // The N-M cut at 0°: 6 levels on each side; the lowest level reaches M2 = 300·sin 15°.
                var liste = (ListView)form.Controls.Find("listView1", true)[0];
                Assert.Equal(12, liste.Items.Count);
                Assert.Equal(-2000, double.Parse(liste.Items[0].SubItems[1].Text), 3);
                Assert.Equal(300 * System.Math.Sin(System.Math.PI / 12), double.Parse(liste.Items[0].SubItems[2].Text), 3);
                // Cracked section: yield curvatures of M / (0.35·E·I3) give EIeff = 0.35·EI about axis 3.
                double ei = simetrik.DsgnSect.Material.E * simetrik.DsgnSect.I3();
                foreach (var i in Enumerable.Range(0, 6))
                    foreach (var k in Enumerable.Range(0, 8))
                        simetrik.Kap.SekilAkmaNok[i, k] = simetrik.Kap.KapaAkmaNokParam[i, k] / (0.35 * ei);
                ((Button)form.Controls.Find("butCatKes", true)[0]).PerformClick();
                Assert.Equal("EIeff/EI (3) = 0.35", form.Controls.Find("labYon3", true)[0].Text);
                form.Close();
            }
        }

        // "Older FE kernel: solve a SAP2000 .s2k model..." (StructuralDesignJobs.OlderSolve, as the
        // menu calls it) opens no form where the model fails, and shows that failure's own
        // message: a 2 x 2 slab on no supports, read back whole, fails in RunAnal (its stiffness
        // singular: "Sistem kararsız: rijitlik matrisi çözülemedi."); its area assigned an
        // undefined section named {SL}, and a missing file yok{1}.s2k, fail in reading, named as
        // they are (not taken as a format).
        [Fact]
        public void S2kMenuShowsEachFailuresOwnMessage()
        {
            var f = new FEModel();
            var alan = f.AddShell(0, 0, 2, 2, 0, new ShellSect("SL", f.AddMaterial("C", 3e7, 0.2), 0.2));
            alan.Joints.First().AddLoad(-10, f.FindLoadCase("G", AddNew: true), Restraint.UZ);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".s2k");
            Assert.True(f.SaveS2k(path));

            Assert.Null(ZENTEZO.Editor.StructuralDesignJobs.OlderSolve(path, out var message));
            Assert.Equal("Sistem kararsız: rijitlik matrisi çözülemedi.", message);

            string tanimsiz = System.IO.Path.ChangeExtension(path, ".2.s2k"), yok = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "yok{1}.s2k");
            System.IO.File.WriteAllLines(tanimsiz, System.IO.File.ReadAllLines(path).Select(x => x.Contains("MatProp=Default") ? x.Replace("Section=SL", "Section={SL}") : x));
            Assert.Null(ZENTEZO.Editor.StructuralDesignJobs.OlderSolve(tanimsiz, out message));
            Assert.Contains("{SL}", message);
            Assert.Null(ZENTEZO.Editor.StructuralDesignJobs.OlderSolve(yok, out message));
            Assert.Contains(yok, message);
        }
    }
}
