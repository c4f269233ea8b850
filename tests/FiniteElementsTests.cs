using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.MKL;
using System;
using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;

namespace Tests
{
    public class FiniteElementsTests
    {
        // Mass matrix [[4, 1], [1, 9]] of one X and one Y degree of freedom, in CSR form.
        static SparseMatrix TwoDofMass() => new SparseMatrix
        {
            matdata = new double[] { 4, 1, 1, 9 },
            indices = new[] { 0, 1, 0, 1 },
            pointerB = new[] { 0, 2 },
            pointerE = new[] { 2, 4 },
        };

        static readonly FreedomType[] XThenY = { FreedomType.Dx, FreedomType.Dy };

        [Fact]
        public void ModalMassRatioIsEffectiveMassOverTotalMass()
        {
            // φ = [0.5, 0.5]: Mφ = [2.5, 5], φᵀMφ = 3.75; the effective masses are 2.5² / 3.75 in X
            // and 5² / 3.75 in Y, over the totals rᵀMr = 4 and 9: 0.41667 and 0.74074.
            var mode = new ModalCaseResult { e_vectors = new[] { 0.5, 0.5 } };
            ModalCaseResult.CalculateMassRatio(null, new[] { mode }, 4, 9, 1, 2, XThenY, TwoDofMass());
            Assert.Equal(6.25 / 3.75 / 4, mode.MassRatioX, 12);
            Assert.Equal(25 / 3.75 / 9, mode.MassRatioY, 12);
            Assert.Equal(0, mode.MassRatioZ);

            // A mass matrix built with scale 2 doubles the effective masses and the totals alike.
            ModalCaseResult.CalculateMassRatio(null, new[] { mode }, 8, 18, 1, 2, XThenY, TwoDofMass(), 2);
            Assert.Equal(6.25 / 3.75 / 4, mode.MassRatioX, 12);
            Assert.Equal(25 / 3.75 / 9, mode.MassRatioY, 12);
        }

        // One degree of freedom of mass 1, force 1 along X, two equal modes φ = [1]: each mode's
        // Mφ = 1 and mgg = 1 · 1, so r = 1 and its X ratio is 1; its X term φ·mgg·F·ratio = 1 is
        // added by each of the three sign tests, Smaxplus = 3. The second mode's sums hold only
        // its own terms, so they are the first's.
        [Fact]
        public void ForceBasedModalSumsOfEachModeHoldOnlyItsOwnTerms()
        {
            var modes = new[] { new ModalCaseResult { e_vectors = new[] { 1.0 } }, new ModalCaseResult { e_vectors = new[] { 1.0 } } };
            var mass = new SparseMatrix { matdata = new double[] { 1 }, indices = new[] { 0 }, pointerB = new[] { 0 }, pointerE = new[] { 1 } };
            ModalCaseResult.CalculateMassRatio(null, modes, 1, 1, 1, 1, mass, new[] { 1.0 }, new[] { 0.0 }, new[] { 0.0 });
            Assert.All(modes, m => Assert.Equal(1, m.MassRatioX, 12));
            Assert.All(modes, m => Assert.Equal(3, m.Smaxplus, 12));
            Assert.All(modes, m => Assert.Equal(0, m.Smaxminus, 12));
        }

        [Fact]
        public void LoadManagerRegistersEachCaseOnceAndClearsAutoLoads()
        {
            var manager = new LoadManager();
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var self = new LoadCaseStatic("SW") { CaseType = LoadCaseType.SelfWeight, ExternalCase = false };
            int added = 0;
            manager.AddedNewLoadCase += c => added++;
            manager.Add(dead, self, dead);
            Assert.Equal(2, added);
            Assert.Equal(new LoadCaseBase[] { dead, self }, manager.LoadCases);
            Assert.Same(self, Assert.Single(manager.GetLoadCase(LoadCaseType.SelfWeight)));

            // Self-weight cases go with the automatic loads; the model's own dead case stays.
            manager.ClearExtarnalCaseAndAutoLoads();
            Assert.Equal("G", Assert.Single(manager.LoadCases).Name);
        }

        [Fact]
        public void ModalMassRatioNeedsTheTotalMassOfEveryDirection()
        {
            var mode = new ModalCaseResult { e_vectors = new[] { 0.5, 0.5 } };
            Assert.Throws<UserException>(() =>
                ModalCaseResult.CalculateMassRatio(null, new[] { mode }, 1, 1, 0, 2, XThenY, TwoDofMass()));
        }

        // Modes φ = [1, 0] and [0, 1] over the mass matrix above have Y ratios 1² / 4 / 9 = 0.028
        // and 9² / 9 / 9 = 1, as the analysis left them. Sorted by Y the second comes first, both
        // carry mass in Y, so the summed mode is "0-2 Y" with φ = [1, 1].
        [Fact]
        public void MaxMassRatioResultOfAnAnalysedCaseSumsItsModesByTheirOwnRatios()
        {
            var first = new ModalCaseResult { e_vectors = new[] { 1.0, 0 } };
            var second = new ModalCaseResult { e_vectors = new[] { 0, 1.0 } };
            ModalCaseResult.CalculateMassRatio(null, new[] { first, second }, 4, 9, 1, 2, XThenY, TwoDofMass());
            var modal = new LoadCaseModal { Name = "MODAL", Results = new[] { first, second } };
            var sum = modal.GetMaxMassratioResult(SpectrumDirection.Y);
            Assert.Equal(new[] { 1.0, 1.0 }, sum.e_vectors);
            Assert.Equal(new[] { second, first }, modal.Results);
            Assert.Equal(1, second.MassRatioY, 12);
        }

        // A plate strip 2 m x 1 m, 0.1 m thick (E = 30000 MPa, ν = 0) of triangles (DKT plate,
        // CST membrane), clamped along x = 0 and bent by m = 10 kN·m/m along its free edge: the
        // curvature m / D is constant (D = E h³/12), so its edge turns up by m L² / 2D and every
        // triangle carries M11 + M22 = m in its own axes.
        [Fact]
        public void TriangularPlateStripBentByAnEdgeMoment()
        {
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var manager = new LoadManager();
            manager.Add(dead);
            var fe = new FeStructure(new AnalysisOption(), true) { LoadManager = manager, MassSource = new MassSource(1, 1, 1, true, true, true) };
            var nodes = new NodeFE[5, 3];
            for (int i = 0; i <= 4; i++)
                for (int j = 0; j <= 2; j++)
                {
                    nodes[i, j] = new NodeFE(new ZENTEZO.Graphics.Vector3d(0.5 * i, 0.5 * j, 0));
                    if (i == 0) nodes[i, j].Restraint = new NodeRestraint(true, true, true, true, true, true);
                }
            var section = new ShellSection(0.1, "S");
            var material = new MaterialFE(3e10, 0);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 2; j++)
                    fe.AddFiniteElements(new Shell3FE(null, nodes[i, j], nodes[i + 1, j], nodes[i + 1, j + 1], section, material),
                        new Shell3FE(null, nodes[i, j], nodes[i + 1, j + 1], nodes[i, j + 1], section, material));
            fe.AddNode(nodes.Cast<NodeFE>().ToArray());
            for (int j = 0; j <= 2; j++)
                nodes[4, j].AddLoad(new NodePointLoad(dead, LoadAddType.User) { My = -10000 * (j == 1 ? 0.5 : 0.25) });

            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            double D = 3e10 * 0.001 / 12;
            Assert.Equal(10000 * 4 / (2 * D), nodes[4, 1].GetDisplacement(dead)[2], 9);
            Assert.All(fe.GetElementsAll().OfType<Shell3FE>(), s => Assert.Equal(10000, Math.Abs(s.GetResults().CalculateForces(dead)[3] + s.GetResults().CalculateForces(dead)[4]), 3));
        }

        // A wall of two 1 m square four-node shells (0.2 m, E 30000 MPa) held on its base, 100 kN
        // at its top middle node as its mass M: along X only the sway mode moves (the wall is
        // symmetric about that node), so the spectrum's node forces at the foot (CalculateResponse)
        // add up to M·Sa = 100000 / 9.81 · 2 = 20387.36 N (to 2 N: the other modes are tiny).
        [Fact]
        public void ShellWallSpectrumFootForcesAddToMSa()
        {
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var manager = new LoadManager();
            manager.Add(dead);
            var fe = new FeStructure(new AnalysisOption(), true) { LoadManager = manager, MassSource = new MassSource(1, 1, 1, true, true, true) };
            var nodes = new NodeFE[3, 2];
            for (int i = 0; i <= 2; i++)
                for (int j = 0; j <= 1; j++)
                    nodes[i, j] = new NodeFE(new Vector3d(i, 0, j)) { Restraint = new NodeRestraint(j == 0, j == 0, j == 0, j == 0, j == 0, j == 0) };
            for (int i = 0; i < 2; i++)
                fe.AddFiniteElements(new Shell4FE(null, nodes[i, 0], nodes[i + 1, 0], nodes[i + 1, 1], nodes[i, 1], new ShellSection(0.2, "S"), new MaterialFE(3e10, 0)));
            fe.AddNode(nodes.Cast<NodeFE>().ToArray());
            nodes[1, 1].AddLoad(new NodePointLoad(dead, LoadAddType.User) { Fz = -100000 });
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.CQC, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };
            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            Assert.Equal(20387.36, fe.Shell4.Sum(s => Enumerable.Range(0, 4).Where(k => s.Nodes[k].Position.z == 0).Sum(k => spectrum.Shell4Forces[s.GlobalElementNumber * 24 + k * 6])), 2.0);
        }

        // A 1 m square four-node shell given two body forces of one case in its first AddLoad,
        // 1000 and 500 N/m² down: its nodes carry (1000 + 500) · 1 m² = 1500 N down in all.
        [Fact]
        public void ShellKeepsEveryLoadOfItsFirstAddLoad()
        {
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var shell = new Shell4FE(null, new NodeFE(new Vector3d(0, 0, 0)), new NodeFE(new Vector3d(1, 0, 0)), new NodeFE(new Vector3d(1, 1, 0)), new NodeFE(new Vector3d(0, 1, 0)), new ShellSection(0.2, "S"), new MaterialFE(3e10, 0));
            shell.AddLoad(new LoadBodyForce { Element = shell, LoadPattern = dead, Vector = new Vector3d(0, 0, -1000), Csys = Csys.Global },
                new LoadBodyForce { Element = shell, LoadPattern = dead, Vector = new Vector3d(0, 0, -500), Csys = Csys.Global });
            var load = shell.CalculateLoadGlobal(dead);
            Assert.Equal(-1500, Enumerable.Range(0, 4).Sum(k => load[6 * k + 2]), 9);
        }

        [Fact]
        public void MeshOfSquareWithHoleKeepsItsAreaUnderTheLimit()
        {
            // unit square with a 0.5 x 0.5 square hole in its middle: area 1 - 0.25 = 0.75;
            // with triangles of at most 0.05 there are at least 0.75 / 0.05 = 15 of them
            var points = new[] { new Vector2f(0, 0), new Vector2f(1, 0), new Vector2f(1, 1), new Vector2f(0, 1),
                new Vector2f(0.25f, 0.25f), new Vector2f(0.75f, 0.25f), new Vector2f(0.75f, 0.75f), new Vector2f(0.25f, 0.75f) };
            var segments = Enumerable.Range(0, 8).Select(i => new FeMesher.Segment { I = i, J = i % 4 == 3 ? i - 3 : i + 1 }).ToArray();
            var options = new FeMesher.MesherOptions();
            options.SetAverageAreaLimit(0.05);
            var mesh = new FeMesher.Mesh(points, segments).Generate(ref options);
            var areas = mesh.Triangles.Select(t => t.Select(n => mesh.Nodes[n].Position).ToArray())
                .Select(p => ((p[1][0] - p[0][0]) * (p[2][1] - p[0][1]) - (p[2][0] - p[0][0]) * (p[1][1] - p[0][1])) / 2).ToArray();
            Assert.Equal(0.75, areas.Sum(), 9);
            Assert.All(areas, a => Assert.InRange(a, 1e-9, 0.05));
            Assert.True(areas.Length >= 15);
        }

        // A link 2 long along X with section area 0.01, of steel E = 2e11: its first stiffness term
        // is the axial EA / L = 1e9.
        [Fact]
        public void LinkStiffValuesHoldTheAxialTerm()
        {
            var area = LinkFE.sec.A;
            LinkFE.sec.A = 0.01;
            try
            {
                var link = new LinkFE { Node1 = new NodeFE(new Vector3d(0, 0, 0)), Node2 = new NodeFE(new Vector3d(2, 0, 0)) };
                Assert.Equal(1e9, link.GetStiffValues(2)[0], 3);
            }
            finally { LinkFE.sec.A = area; }
        }
    }
}
