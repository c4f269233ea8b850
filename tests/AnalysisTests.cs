using System;
using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Solvers.TimeHistory;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.Loads.SurfaceLoad;

namespace Tests
{
    public class AnalysisTests
    {
        // IPE 200 of S235: the models in mm, the analysis and the hand results in N and m; the
        // material's unit weight 77 kN/m³ is 77000 N/m³ in the FE material (CreateFeMaterial),
        // i.e. 7849 kg/m³.
        const double E = 2.1e11, Iy = 1.943e-5, Area = 0.00285;

        // A model place (mm) in the analysis model (m).
        static Vector3d M(Vector3d mm) => mm * 0.001;

        static FrameSteelMaterial Steel() => new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 77 };

        static WideFlangeSection Ipe() => new WideFlangeSection(200, 5.6f, 8.5f, 100)
        {
            Area = 2850, MomentOfInertiaY = 1.943e7f, MomentOfInertiaZ = 1.42e6f, TorsionConstant = 6.98e4f,
            // No shear areas: no shear deformation, as in the hand results (Bernoulli beams).
            ShearAreaY = 0, ShearAreaZ = 0,
        };

        static NodeRestraint Held(bool dx, bool dy, bool dz, bool rx, bool ry, bool rz) => new NodeRestraint(dx, dy, dz, rx, ry, rz);

        // A 6 m IPE beam at z 3000, pinned at its start and on a roller at its end, alone in a new structure.
        static SteelBeam SimplySupportedBeam(out Structure structure)
        {
            structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe(), Steel())
            {
                Start_Restrain = Held(true, true, true, true, false, false),
                End_Restrain = Held(false, true, true, false, false, false),
            };
            structure.AddElements(new StructureBaseElement[] { beam });
            return beam;
        }

        // Simply supported beam, 6 m, under a uniform gravity load w = 10 kN/m: midspan moment
        // wL²/8 = 45 kN·m (sagging, about the major axis 2) and deflection 5wL⁴/384EI.
        [Fact]
        public void SimplySupportedBeamUnderUniformLoad()
        {
            var beam = SimplySupportedBeam(out var structure);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            var result = structure.LastFEyapı.FindFrame(M(beam.Start), M(beam.End)).GetResult(dead);
            Assert.Equal(10000 * 6 * 6 / 8.0, result.CalculateForceAtRelativeDistance(0.5)[4], 6);
            Assert.Equal(-5 * 10000 * Math.Pow(6, 4) / (384 * E * Iy), result.CalculteDisplacementAtRelativeDistance(0.5, DisplacementType.Absolute)[2], 7);
        }

        // File > New (DEAD with the self weight, LIVE), a 6 m catalogue IPE 300 (A = 5381.2 mm²,
        // I = 8.3561e7 mm⁴, web shear area 2568.17 mm²) of the model's S235 (78.5 kN/m³, E =
        // 210000 MPa, ν = 0.3) as two members of 3 m, pinned at the ends, LIVE 5 kN/m typed on
        // both, Analysis > Linear static: DEAD, 5381.2e-6 × 78.5 = 0.42242 kN/m, puts 0.42242 × 3
        // = 1.26727 kN on each support, LIVE 15 kN; at midspan 5wL⁴/384EI = 5 × 5000 × 6⁴ / (384
        // × 2.1e11 × 8.3561e-5) = 4.8083 mm and the shear's wL²/8GAv = 5000 × 36 / (8 × 8.0769e10
        // × 2.56817e-3) = 0.1085 mm: 4.9168 mm under LIVE, 4.9168 × 0.42242 / 5 = 0.41539 mm
        // under DEAD.
        [Fact]
        public void TypedLoadIsInKilonewtonsBesideTheSelfWeight()
        {
            var structure = new Structure();
            var ipe = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
            var steel = DefaultMaterials.defaultsteelmaterial;
            var first = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), ipe, steel) { Start_Restrain = Held(true, true, true, true, false, false) };
            var second = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(6000, 0, 3000), ipe, steel) { End_Restrain = Held(false, true, true, false, false, false) };
            structure.AddElements(new StructureBaseElement[] { first, second });
            var cases = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            foreach (var beam in new[] { first, second })
                beam.AddLoad(new YayılıLoadsFrame(cases.Single(c => c.Name == "LIVE"), LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 5, LoadValue2 = 5, LoadDistance2 = 1 });

            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);

            var fe = structure.LastFEyapı;
            var (dead, live) = (cases.Single(c => c.Name == "DEAD"), cases.Single(c => c.Name == "LIVE"));
            foreach (var support in new[] { first.Start, second.End })
            {
                Assert.Equal(1267.27, fe.FindNode(M(support)).GetReactionForces(dead)[2], 2);
                Assert.Equal(15000, fe.FindNode(M(support)).GetReactionForces(live)[2], 2);
            }
            Assert.Equal(-0.41539e-3, fe.FindNode(M(first.End)).GetDisplacement(dead)[2], 8);
            Assert.Equal(-4.9168e-3, fe.FindNode(M(first.End)).GetDisplacement(live)[2], 7);
        }

        // The 6 m simply supported beam under G = 10 kN/m and Q = 5 kN/m, combined 1.4 G + 1.6 Q =
        // 22 kN/m: at midspan 22000 · 6² / 8 = 99000 N·m, at the ends none.
        [Fact]
        public void SimplySupportedBeamDesignCombinationForces()
        {
            var beam = SimplySupportedBeam(out var structure);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead);
            structure.LoadManager.Add(live);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });
            beam.AddLoad(new YayılıLoadsFrame(live, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 5, LoadValue2 = 5, LoadDistance2 = 1 });
            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead, live }, out _);
            var combination = new LoadCombination("1.4G+1.6Q");
            combination.AddLoadCases(dead, 1.4f);
            combination.AddLoadCases(live, 1.6f);

            var forces = new ZENTEZO.Numerics.LinearAlgebra.Vector[3];
            new DesignCombinationMultiResult3(fe.grouplist.OfType<ZENTEZO.FiniteElements.Groups.FrameGroup>().Single(), new[] { 0f, 0.5f, 1f }).CalculateForceAtRelativeDistance(combination, forces);

            Assert.Equal(99000, forces[1][4], 1);
            Assert.Equal(0, forces[0][4], 1);
        }

        // The same beam under its own weight: w = 77000 N/m³ x 0.00285 m² = 219.45 N/m, each
        // support carries wL/2 = 658.35 N.
        [Fact]
        public void SimplySupportedBeamUnderItsOwnWeight()
        {
            SimplySupportedBeam(out var structure);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out _);

            Assert.Equal(658.35, fe.FindNode(new Vector3d(0, 0, 3)).GetReactionForces(dead)[2], 2);
            Assert.Equal(658.35, fe.FindNode(new Vector3d(6, 0, 3)).GetReactionForces(dead)[2], 2);
        }

        // Cantilever column 4 m high (drawn as four members), fixed at its foot: its first mode
        // bends about the minor axis with ω = 3.516 / L² · √(E I / m), m = ρ A the mass per length.
        [Fact]
        public void CantileverFirstMode()
        {
            var structure = new Structure(false, true);
            var columns = Enumerable.Range(0, 4).Select(i => new SteelColumn(new Vector3d(0, 0, 1000 * i), new Vector3d(0, 0, 1000 * i + 1000), Ipe(), Steel())).ToArray();
            columns[0].Start_Restrain = Held(true, true, true, true, true, true);
            structure.AddElements(columns);
            var modal = new LoadCaseModal { Name = "MODAL" };

            new Solver(structure.GetFiniteElementStructure()).SolveModal(new[] { modal });

            double m = 77000 / 9.81 * Area, I = 1.42e-6;
            double expected = 3.516 / (4 * 4) * Math.Sqrt(E * I / m);
            Assert.Equal(expected, modal.Results[0].AngularFrequency, expected * 1e-3);
        }

        // A two-storey, one-bay frame (6 m wide, storeys 3.5 m) fixed at its feet, with a dead
        // load of 20 kN/m on its beams as mass: over all its modes the mass participation ratios
        // of each direction add up to 1.
        static Structure TwoStoreyFrame(out LoadCaseStatic dead)
        {
            var structure = new Structure(false, true);
            dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            for (int storey = 0; storey < 2; storey++)
            {
                double z0 = 3500 * storey, z1 = z0 + 3500;
                foreach (double x in new[] { 0.0, 6000 })
                {
                    var column = new SteelColumn(new Vector3d(x, 0, z0), new Vector3d(x, 0, z1), Ipe(), Steel());
                    if (storey == 0) column.Start_Restrain = Held(true, true, true, true, true, true);
                    structure.AddElements(column);
                }
                var beam = new SteelBeam(new Vector3d(0, 0, z1), new Vector3d(6000, 0, z1), Ipe(), Steel());
                structure.AddElements(beam);
                beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 20, LoadValue2 = 20, LoadDistance2 = 1 });
            }
            return structure;
        }

        [Fact]
        public void TwoStoreyFrameModalMassRatiosAddUpToOne()
        {
            var structure = TwoStoreyFrame(out _);
            var fe = structure.GetFiniteElementStructure();
            fe.AnalysisOption.ModalMethod = ModalSolver.Eigen;
            var modal = new LoadCaseModal { Name = "MODAL" };

            new Solver(fe).SolveModal(new[] { modal });

            Assert.Equal(1, modal.Results.Sum(r => r.MassRatioX), 9);
            Assert.Equal(1, modal.Results.Sum(r => r.MassRatioY), 9);
            Assert.Equal(1, modal.Results.Sum(r => r.MassRatioZ), 9);
        }

        // Pinned column 4 m high (four members) under 100 kN at its head: the first buckling
        // factor is the Euler load π² E I / L² (minor axis) over the load.
        [Fact]
        public void PinnedColumnFirstBucklingFactor()
        {
            var structure = new Structure(false, true);
            var columns = Enumerable.Range(0, 4).Select(i => new SteelColumn(new Vector3d(0, 0, 1000 * i), new Vector3d(0, 0, 1000 * i + 1000), Ipe(), Steel())).ToArray();
            columns[0].Start_Restrain = Held(true, true, true, false, false, true);
            columns[3].End_Restrain = Held(true, true, false, false, false, false);
            structure.AddElements(columns);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            columns[3].AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var combination = new LoadCombination("P");
            combination.AddLoadCases(dead, 1);
            var buckling = new LoadCaseBuckling { Name = "B", Combination = combination };

            new Solver(structure.GetFiniteElementStructure()).SolveBuckling(new[] { buckling });

            double expected = Math.PI * Math.PI * E * 1.42e-6 / (4 * 4) / 100000;
            // Four members give the Euler load to 0.1%.
            Assert.Equal(expected, buckling.Results[0].Eigenvalue, expected * 1e-3);
        }

        // Cantilever column 4 m high, weightless, carrying 100 kN at its head as its mass M: along X
        // one mass on the spring k = 3EI/L³ (major axis).
        static FeStructure WeightlessCantilever(out SteelColumn column)
        {
            var structure = new Structure(false, true);
            var material = Steel();
            material.BirimHacimAgırlık = 0;
            column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), material) { Start_Restrain = Held(true, true, true, true, true, true) };
            structure.AddElements(column);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            return structure.GetFiniteElementStructure();
        }

        // The cantilever under a ground acceleration a = 1 m/s² along X, held from t = 0, without
        // damping: its head swings up to 2 a / ω² = 2 a M / k, solved on the whole structure
        // (Newmark).
        [Fact]
        public void CantileverTimeHistoryPeak()
        {
            var fe = WeightlessCantilever(out var column);
            var record = new TimeHistoryFunction { times = new[] { 0f, 2f }, Acceleration = new[] { 1.0, 1.0 }, Direction = AccelerationDir.X };
            var direct = new LoadCaseTimeHistory { Name = "TH", Function = record, DampingRatio = 0 };

            new Solver(fe).SolveTimeHistory(new[] { direct });

            double peak = 2 * 100000 / 9.81 / (3 * E * Iy / 64);
            var head = fe.FindNode(M(column.End));
            Assert.Equal(201, direct.Results.Length);
            Assert.Equal(peak, direct.Results.Max(r => Math.Abs(head.GetDisplacement(r)[0])), peak * 1e-3);
        }

        // The window's "Time history..." on the cantilever, the record read from its file (1 m/s²
        // along X from t = 0 to 2 s), solved on the modes with the case's damping ζ = 0.05: the
        // head swings up to (1 + e^(-ζπ/√(1-ζ²))) a M / k = 1.854468 a M / k.
        [Fact]
        public void TimeHistoryItemSolvesTheRecordOfItsFile()
        {
            WeightlessCantilever(out var column);
            var structure = column.StructureParent;
            var file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "0 1\n2 1\n");

            var history = ZENTEZO.Editor.StructuralDesignJobs.TimeHistory(structure, file);

            double peak = 1.854468 * 100000 / 9.81 / (3 * E * Iy / 64);
            Assert.Equal(peak, history.Results.Max(r => Math.Abs(structure.LastFEyapı.FindNode(M(column.End)).GetDisplacement(r)[0])), peak * 1e-3);
        }

        // The window's "Modal" on a new model (its DEAD and LIVE cases, no modal case): the IPE
        // cantilever 4 m high, weightless, carries D = 10 kN and L = 5 kN at its head, each case
        // a mass by its factor 1: M = 15000 / 9.81 = 1529.05 kg. Its first mode sways it about its
        // minor axis, k = 3 E Iz / L³ = 3 x 2.1e11 x 1.42e-6 / 64 = 13978.1 N/m: T = 2π √(M / k) =
        // 2.07810 s. The modal case it makes stays in the model when the FE model is built again.
        [Fact]
        public void ModalItemMakesItsCaseAndGivesTheCantileversPeriod()
        {
            var structure = new Structure();
            var material = Steel();
            material.BirimHacimAgırlık = 0;
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), material) { Start_Restrain = Held(true, true, true, true, true, true) };
            structure.AddElements(column);
            foreach (var (name, load) in new[] { ("DEAD", 10f), ("LIVE", 5f) })
                column.AddLoad(new TekilLoadsFrame(structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == name), LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = load, LoadDistance = 1 });

            var modal = Assert.Single(ZENTEZO.Editor.StructuralDesignJobs.Modal(structure));

            Assert.Equal(2.07810, modal.Results[0].Period, 4);
            structure.GetFiniteElementStructure();
            Assert.Same(modal, Assert.Single(structure.LoadManager.LoadCases.OfType<LoadCaseModal>()));
        }

        // The cantilever under a flat spectrum of 2 m/s² along X: its one mode along X takes all of
        // M, so the base shear is M·Sa and the head moves M·Sa·L³ / 3EI.
        [Fact]
        public void CantileverResponseSpectrumBaseShear()
        {
            var fe = WeightlessCantilever(out var column);
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.CQC, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };

            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            double shear = 100000 / 9.81 * 2;
            Assert.Equal(shear, Math.Abs(fe.FindNode(M(column.Start)).GetReactionForces(spectrum.SignLoad)[0]), 3);
            double head = shear * 64 / (3 * E * Iy);
            Assert.Equal(head, Math.Abs(fe.FindNode(M(column.End)).GetDisplacement(spectrum)[0]), head * 1e-6);
        }

        // The cantilever's spectrum (SRSS) end forces in its member's axes (CalculateResponse): the
        // shear M·Sa = 100000 / 9.81 · 2 = 20387.36 N at both ends, the foot's moment M·Sa·4 m.
        [Fact]
        public void CantileverResponseSpectrumMemberForces()
        {
            var fe = WeightlessCantilever(out var column);
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.SRSS, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };
            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            var forces = spectrum.FrameForceResults.Skip(fe.Frames[0].GlobalElementNumber * 12).Take(12).ToArray();
            double shear = 100000 / 9.81 * 2;
            Assert.Equal(shear, forces[2], 3);
            Assert.Equal(shear * 4, forces[4], 3);
            Assert.Equal(shear, forces[8], 3);
        }

        // A 4 m cantilever laid at 45° in plan, 100 kN at its tip as its mass M, under the flat
        // spectrum Sa = 2 m/s² along X (SRSS): its plan modes along and across it each take Γ = √½,
        // so each puts M·Sa·√½ = 20387.36 · 0.70711 = 14416.04 N on it, one all axial force, the
        // other all shear and a foot moment of 4 m times it, 57664.16 N·m. Combined along X and Y
        // first and then turned, N would come out M·Sa.
        [Fact]
        public void SkewCantileverSpectrumForcesCombinedInItsAxes()
        {
            var structure = new Structure(false, true);
            var material = Steel();
            material.BirimHacimAgırlık = 0;
            double end = 4000 * Math.Sqrt(0.5);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(end, end, 3000), Ipe(), material) { Start_Restrain = Held(true, true, true, true, true, true) };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.SRSS, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };
            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            var forces = spectrum.FrameForceResults.Skip(fe.Frames[0].GlobalElementNumber * 12).Take(12).ToArray();
            Assert.Equal(new[] { 14416.04, 14416.04, 57664.16 }, new[] { forces[0], forces[1], forces[5] }.Select(f => Math.Round(f, 2)));
        }

        // CQC of two modes (CalculateResponse): the cantilever with 100 kN at 2 m and at 4 m. Its
        // flexibility in L³/48EI is [[16, 5], [5, 2]]: λ = 9 ± √74, φ = (1, (λ - 16) / 5) top first,
        // modal base shears M·Sa·Γ·Σφ = 1.58124 and 0.41876 M·Sa (M·Sa = 20387.36 N), r = ω2/ω1 =
        // √(λ1/λ2) = 6.6531, ρ = 8ξ²(1 + r)r^1.5 / ((1 - r²)² + 4ξ²r(1 + r)²) = 0.0014004 (ξ 5%):
        // V = M·Sa·√(1.58124² + 0.41876² + 2ρ·1.58124·0.41876) = 33360.16 N (SRSS 33348.61);
        // ABS, the sum of the sizes: M·Sa·(1.58124 + 0.41876) = 40774.72 N.
        [Theory]
        [InlineData(ModeCombinationType.CQC, 33360.16)]
        [InlineData(ModeCombinationType.ABS, 40774.72)]
        public void TwoMassCantileverSpectrumShearIsTheModesCqc(ModeCombinationType combination, double shear)
        {
            var structure = new Structure(false, true);
            var material = Steel();
            material.BirimHacimAgırlık = 0;
            var columns = new[] { 0, 2000 }.Select(z => new SteelColumn(new Vector3d(0, 0, z), new Vector3d(0, 0, z + 2000), Ipe(), material)).ToArray();
            columns[0].Start_Restrain = Held(true, true, true, true, true, true);
            structure.AddElements(columns);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            foreach (var column in columns) column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = combination, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };
            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            var foot = fe.Frames.First(f => f.Nodes.Min(n => n.Position.z) == 0);
            Assert.Equal(shear, spectrum.FrameForceResults[foot.GlobalElementNumber * 12 + 2], 1);
        }

        // Two such cantilevers 5 m apart along Y under the flat spectrum along X, with the additional
        // torsion of the eccentricity 0.05: the storey force 2 M·Sa = 40774.72 N acts 0.05 × 5 m off
        // the centre, 10193.68 N·m laid as ±10193.68 / 5 = ±2038.74 N at the heads and solved
        // statically; each foot's shear is M·Sa + 2038.74 = 22426.10 N.
        [Fact]
        public void SpectrumWithAdditionalTorsionAddsTheStaticTorsion()
        {
            var structure = new Structure(false, true);
            var material = Steel();
            material.BirimHacimAgırlık = 0;
            var columns = new[] { 0, 5000 }.Select(y => new SteelColumn(new Vector3d(0, y, 0), new Vector3d(0, y, 4000), Ipe(), material) { Start_Restrain = Held(true, true, true, true, true, true) }).ToArray();
            structure.AddElements(columns);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            foreach (var column in columns) column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.CQC, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 }, Eksantiriste = 0.05f, EksantristeScaleForDesignCode = 1 };
            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });

            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            Assert.All(fe.Frames, foot => Assert.Equal(22426.10, spectrum.FrameForceResults[foot.GlobalElementNumber * 12 + 2], 1));
        }

        // The same spectrum's reactions from the whole stiffness (held freedoms too) times its
        // displacements (CalculateResponse leaves them): at the foot along X, M·Sa = 100000 /
        // 9.81 · 2 = 20387.36 N (the sign is the mode's).
        [Fact]
        public void CantileverResponseSpectrumBaseReaction()
        {
            var fe = WeightlessCantilever(out var column);
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X) { Name = "EX", CombinationType = ModeCombinationType.CQC, SpectrumPeriods = new[] { 0.0, 10 }, SpectrumAccelerations = new[] { 2.0, 2 } };

            new Solver(fe).SolveResponseSpectrum(new[] { spectrum });
            spectrum.CalculateResponse(fe, new ZENTEZO.FiniteElements.SectionCuts.SectionCutGroups[0]);

            var reactions = spectrum.CalculateBaseReaction(fe);
            Assert.Equal(100000 / 9.81 * 2, Math.Abs(reactions[fe.FindNode(M(column.Start)).GetDofIdex()[0]]), 1);
        }

        // Cantilever column 4 m high (four members) carrying 100 kN and pushed 1 kN along X at its
        // head, solved with its second-order (P-delta) effect: the head moves the beam-column
        // deflection H (tan kL - kL) / (P k), k = √(P / E I) (major axis).
        [Fact]
        public void CantileverColumnSecondOrderDeflection()
        {
            var structure = new Structure(false, true);
            var columns = Enumerable.Range(0, 4).Select(i => new SteelColumn(new Vector3d(0, 0, 1000 * i), new Vector3d(0, 0, 1000 * i + 1000), Ipe(), Steel())).ToArray();
            columns[0].Start_Restrain = Held(true, true, true, true, true, true);
            structure.AddElements(columns);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            columns[3].AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            columns[3].AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 1, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveNonlinear(new LoadCase[] { dead });

            double k = Math.Sqrt(100000 / (E * Iy));
            double expected = 1000 * (Math.Tan(4 * k) - 4 * k) / (100000 * k);
            Assert.Equal(expected, fe.FindNode(new Vector3d(0, 0, 4)).GetDisplacement(dead)[0], expected * 1e-3);
        }

        // Two 1 m members along X held at their far ends, pushed 100 kN along X where they meet;
        // the second marked tension-only (its design options' box) is left out while compressed,
        // so the first carries it all: u = P L / (E A) (both would take half).
        [Fact]
        public void TensionOnlyMemberLeftOutInCompression()
        {
            var structure = new Structure(false, true);
            var first = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(1000, 0, 0), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true) };
            var second = new SteelBeam(new Vector3d(1000, 0, 0), new Vector3d(2000, 0, 0), Ipe(), Steel()) { End_Restrain = Held(true, true, true, true, true, true), OnlyTension = true };
            structure.AddElements(new StructureBaseElement[] { first, second });
            var live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(live);
            first.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveNonlinear(new LoadCase[] { live });

            double expected = 100000 * 1 / (E * Area);
            Assert.Equal(expected, fe.FindNode(new Vector3d(1, 0, 0)).GetDisplacement(live)[0], expected * 1e-4);
        }

        // Staged construction: a 3 m column carrying 100 kN is built first, then a beam from its
        // head to a pinned support. The head has sunk PL/EA by then, so the beam takes no force.
        [Fact]
        public void BeamBuiltAfterTheColumnShortenedTakesNoForce()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe(), Steel()) { End_Restrain = Held(true, true, true, true, false, false) };
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            var fe = structure.GetFiniteElementStructure();
            var columnfe = fe.FindFrame(M(column.Start), M(column.End));
            var beamfe = fe.FindFrame(M(beam.Start), M(beam.End));
            var staged = new StagedConstructionLoad(dead, new[]
            {
                new ConstructionsGroup { Name = "1", FiniteElements = new FiniteElement[] { columnfe }, LoadTip = loadtype.Other },
                new ConstructionsGroup { Name = "2", FiniteElements = new FiniteElement[] { beamfe }, LoadTip = loadtype.Other },
            });
            fe.LoadManager.Add(staged);

            new Solver(fe).SolveStagedConstructions();

            Assert.Equal(-100000 * 3 / (E * Area), fe.FindNode(M(column.End)).GetDisplacement(staged)[2], 9);
            Assert.Equal(0, beamfe.GetResult(staged).CalculateForceAtRelativeDistance(0)[4], 6);
            Assert.Equal(-100000, columnfe.GetResult(staged).CalculateForceAtRelativeDistance(0.5)[0], 6);
        }

        // The window's "Construction stages" on two 3 m columns stacked on the middle of the strip
        // footing below (storeys at 3 and 6 m), P = 100 kN of the dead case at each head: the
        // footing is built first, then each storey's column, taking its head's P. The upper head
        // moves by what its own P does, w + 2PL/EA (w the footing's sinking under P, Hetényi),
        // not 2w + 3PL/EA as when built at once; the upper column carries P, the lower 2P.
        [Fact]
        public void ConstructionStagesItemBuildsTheFoundationThenEachStorey()
        {
            var structure = new Structure(false, true) { DesignCodeGroup = new ZENTEZO.Structures.DesingCodes.CodeGroup() };
            structure.DesignCodeGroup.FoundationInfo.YatakKatsayısıKnm = 20000;
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(12000, 0, 0)) { B = 1000, D2 = 200, D3 = 300 };
            strip.Section = new RectangleSection(1000, 500) { ShearAreaY = 0, ShearAreaZ = 0 };
            var lower = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), Ipe(), Steel());
            var upper = new SteelColumn(new Vector3d(6000, 0, 3000), new Vector3d(6000, 0, 6000), Ipe(), Steel());
            structure.AddElements(new StructureBaseElement[] { strip, lower, upper });
            structure.AksSystem.AddStories(new ZENTEZO.Structures.Grids.Story(3000f), new ZENTEZO.Structures.Grids.Story(6000f));
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            foreach (var column in new[] { lower, upper })
                column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });

            ZENTEZO.Editor.StructuralDesignJobs.ConstructionStages(structure);

            var fe = structure.LastFEyapı;

            var staged = fe.LoadManager.LoadCases.OfType<StagedConstructionLoad>().Single();
            Assert.Equal(new[] { "Foundation", "3000", "6000" }, staged.Groups.Where(g => g.FiniteElements.Length > 0).Select(g => g.Name));
            Assert.All(staged.Groups[0].FiniteElements, e => Assert.Same(strip, e.PhysicalElement));
            double kb = 2e7, EI = 3.1e10 * 0.5 * 0.5 * 0.5 / 12, l = Math.Pow(kb / (4 * EI), 0.25), L = 12 * l, P = 100000;
            double w = P * l / (2 * kb) * (Math.Cosh(L) + Math.Cos(L) + 2) / (Math.Sinh(L) + Math.Sin(L));
            Assert.Equal(-(w + 2 * P * 3 / (E * Area)), fe.FindNode(M(upper.End)).GetDisplacement(staged)[2], 8);
            Assert.Equal(-P, fe.FindFrame(M(upper.Start), M(upper.End)).GetResult(staged).CalculateForceAtRelativeDistance(0.5)[0], 6);
            Assert.Equal(-2 * P, fe.FindFrame(M(lower.Start), M(lower.End)).GetResult(staged).CalculateForceAtRelativeDistance(0.5)[0], 6);
        }
    
        // A concrete wall 1 m long, 4 m high and 0.2 m thick (E = 30000 MPa, ν = 0, 25 kN/m³),
        // held on its base edge: under its own weight and w = 10 kN/m on its top its top sinks
        // γH²/2E + wH/Et and its base carries both; under a pressure p = 5 kN/m² on its face it
        // bends as a cantilever under q = p per metre, qH⁴/8EI + qH²/2κGA at the top, along its
        // normal (-Y).
        [Fact]
        public void ConcreteWallUnderItsWeightAndAPressure()
        {
            var structure = new Structure(false, true);
            var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
            wall.CreateWall2PH(new Vector3d(0, 0, 0), new Vector3d(1000, 0, 0), 4000, 4000);
            structure.AddElements(wall);
            var down = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            var across = new LoadCaseStatic("P") { CaseType = LoadCaseType.Live, ExternalCase = false };
            down.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(down, across);
            wall.Loads.AddLoads(new ShearWallTopYayılıLoad { StaticCase = down, LoadType = LoadAddType.User, LoadValue1 = 10, LoadValue2 = 10, Distance1 = 0, Distance2 = 1000, Direction = YayılıLoadDirection.Gravity });
            wall.Loads.AddLoads(new ShearWallPressureLoad { StaticCase = across, LoadType = LoadAddType.User, AltKot = 0, ÜstKot = 4000, AltYük = 5, ÜstYük = 5, SurfaceNormal = true });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { down, across }, out int? zeropivot);

            Assert.Null(zeropivot);
            const double Ec = 3e10, gamma = 25000, H = 4, t = 0.2;
            var top = fe.FindNode(new Vector3d(1, 0, H));
            Assert.Equal(-gamma * H * H / (2 * Ec) - 10000 * H / (Ec * t), top.GetDisplacement(down)[2], 10);
            Assert.Equal(gamma * t * 1 * H + 10000, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(down)[2]), 2);
            double q = 5000, bending = q * Math.Pow(H, 4) / (8 * Ec * t * t * t / 12), shear = q * H * H / (2 * 5 / 6.0 * Ec / 2 * t);
            Assert.Equal(-(bending + shear), top.GetDisplacement(across)[1], (bending + shear) * 0.01);
            // At the centre of a foot shell, 0.25 m up: N22 = -(w + γ t (H - 0.25)), and the
            // moment M22 of the pressure as it is put on the nodes (p · 0.5 m each, half at the top)
            // per metre: Σ F (z - 0.25) = 2500 (0.25 + 0.75 + ... + 3.25) + 1250 · 3.75.
            var foot = fe.GetElementsAll().OfType<Shell4FE>().First(s => s.Nodes.Min(n => n.Position.z) == 0).GetResults();
            Assert.Equal(-(10000 + gamma * t * 3.75), foot.CalculateForces(down)[1], 1);
            Assert.Equal(2500 * 12.25 + 1250 * 3.75, Math.Abs(foot.CalculateForces(across)[4]), 1);
        }

        // A 2 m beam under w = 10 kN/m whose start lies on the face of a 3 m column fixed at its
        // foot (e = 0.1 m from its axis): a link joins the beam to the column's head, and by
        // statics the foot carries W = wL and W (e + L/2), the link W at both ends and the moments
        // W (e + L/2) at the column and W L/2 at the beam.
        [Fact]
        public void BeamOnAColumnFaceIsLinkedToItsAxis()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(100, 0, 3000), new Vector3d(2100, 0, 3000), Ipe(), Steel());
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            const double W = 20000, a = 0.1 + 1;
            var link = fe.GetElementsAll().OfType<LinkFE>().Single();
            Assert.Same(link, column.EndNode.Links.Single().LinkFe);
            var foot = fe.FindNode(M(column.Start)).GetReactionForces(dead);
            Assert.Equal(W, foot[2], 3);
            Assert.Equal(W * a, Math.Abs(foot[4]), 3);
            var forces = new LinkResults(link).CalculateLocalForces(dead);
            Assert.Equal(W, Math.Abs(forces[2]), 3);
            Assert.Equal(W * a, Math.Abs(forces[4]), 3);
            Assert.Equal(W * 1, Math.Abs(forces[10]), 3);
            Assert.Equal(-W * 1, fe.FindFrame(M(beam.Start), M(beam.End)).GetResult(dead).CalculateForceAtRelativeDistance(0)[4], 3);
        }

        // The same beam, 6 m to a hinge, joined to the column by a shear plate, starting at the
        // column's face (a link joins it to the column's axis, and the connection frees the link's
        // bending at the beam) or on the column's top node (the two share a node, and the
        // connection frees the beam's own end), also on a column running on above it (the link
        // the shear plate makes and the one the members' clash makes are one, with the plate's
        // release): simply supported each way, no moment at the column and wL²/8 at midspan.
        [Theory]
        [InlineData(100, 3000)]
        [InlineData(0, 3000)]
        [InlineData(100, 3500)]
        public void ShearPlateConnectionPinsTheBeam(double start, double columnTop)
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, columnTop), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(start, 0, 3000), new Vector3d(start + 6000, 0, 3000), Ipe(), Steel()) { End_Restrain = Held(true, true, true, false, false, false) };
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var shear = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeamShear { Structure = structure };
            shear.CreateConnection(column, beam);
            structure.AddElements(shear);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            var result = fe.FindFrame(M(beam.Start), M(beam.End)).GetResult(dead);
            Assert.Equal(0, result.CalculateForceAtRelativeDistance(0)[4], 3);
            Assert.Equal(10000 * 6 * 6 / 8.0, result.CalculateForceAtRelativeDistance(0.5)[4], 3);
        }

        // A 6 m beam with free ends under w = 10 kN/m crossing a 6 m beam fixed at its ends at
        // both midspans, at its level (one node) or on its top (a link 200 mm long): the crossing
        // carries wL, and each end of the other beam half of it, as reaction and as shear.
        [Theory]
        [InlineData(0)]
        [InlineData(200)]
        public void CrossingBeamsAreJoinedWhereTheyCross(double above)
        {
            var structure = new Structure(false, true);
            var fixedbeam = new SteelBeam(new Vector3d(3000, -3000, 3000), new Vector3d(3000, 3000, 3000), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true), End_Restrain = Held(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000 + above), new Vector3d(6000, 0, 3000 + above), Ipe(), Steel());
            structure.AddElements(new StructureBaseElement[] { fixedbeam, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(above == 0 ? 0 : 1, fe.GetElementsAll().OfType<LinkFE>().Count());
            Assert.Equal(30000, fe.FindNode(M(fixedbeam.Start)).GetReactionForces(dead)[2], 3);
            Assert.Equal(30000, fe.FindNode(M(fixedbeam.End)).GetReactionForces(dead)[2], 3);
            // The fixed beam, split where it is crossed, read whole: the shear at its ends.
            Assert.Equal(30000, new Designer.EarthQuake.Braces.FiniteElementModelSystem(fe).GetOnlyFrameResult(fixedbeam).GetMaxAbsV(0), 3);
        }

        // A 2 m beam under w = 10 kN/m lying along the middle of a 6 m beam fixed at its ends, on
        // its top (a link 200 mm long at each end): each end of the fixed beam carries half of wL.
        [Fact]
        public void BeamLyingAlongABeamIsJoinedAtItsEnds()
        {
            const double above = 200;
            var structure = new Structure(false, true);
            var fixedbeam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, true, true), End_Restrain = Held(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(2000, 0, 3000 + above), new Vector3d(4000, 0, 3000 + above), Ipe(), Steel());
            structure.AddElements(new StructureBaseElement[] { fixedbeam, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(2, fe.GetElementsAll().OfType<LinkFE>().Count());
            Assert.Equal(10000, fe.FindNode(M(fixedbeam.Start)).GetReactionForces(dead)[2], 3);
            Assert.Equal(10000, fe.FindNode(M(fixedbeam.End)).GetReactionForces(dead)[2], 3);
        }

        // Two 6 m beams in line on three supports, joined over the middle one: a fin plate on the
        // second beam's web pins it (two simple spans, no moment over the support), an end plate
        // holds it (a continuous beam, -wL²/8 over the support).
        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, -10000 * 6 * 6 / 8.0)]
        public void BeamJointsArePinnedByWebConnectionsAndRigidOtherwise(bool finplate, double moment)
        {
            var structure = new Structure(false, true);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe(), Steel()) { Start_Restrain = Held(true, true, true, true, false, false), End_Restrain = Held(false, true, true, false, false, false) };
            var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), Ipe(), Steel()) { End_Restrain = Held(false, true, true, false, false, false) };
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = finplate ? (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamConnection)new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate() : new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamEndPlate();
            joint.Structure = structure;
            joint.CreateConnection(main, sub);
            structure.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            foreach (var beam in new[] { main, sub })
                beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(moment, fe.FindFrame(M(sub.Start), M(sub.End)).GetResult(dead).CalculateForceAtRelativeDistance(0)[4], 3);
        }

        // A 3 m column with its automatic foot support, held across at its head, under a lateral
        // w = 10 kN/m: on a base plate (ConnectionCF1) its foot is fixed and carries 5wL/8 (a
        // propped cantilever), on a base whose end release frees the bending, wL/2.
        [Theory]
        [InlineData(false, 5 * 10000 * 3 / 8.0)]
        [InlineData(true, 10000 * 3 / 2.0)]
        public void ColumnBaseFixesOrPinsTheColumnFoot(bool pinned, double shear)
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Ipe(), Steel()) { End_Restrain = Held(true, true, false, false, false, false) };
            column.Automatic_Restrain.Enabled = true;
            structure.AddElements(new StructureBaseElement[] { column });
            var columnbase = new ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 { Structure = structure };
            columnbase.SetDefaults();
            columnbase.CreateConnection(new Frame[] { column }, new ZENTEZO.Structures.Connections.Foundations.CuboidConcreteElement { Height = 500 });
            if (pinned)
                columnbase.UserEndRelease = new FrameEndRelease(false, false, false, false, true, true);
            structure.AddElements(columnbase);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.X, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(shear, Math.Abs(fe.FindNode(M(column.Start)).GetReactionForces(dead)[0]), 3);
        }

        // A 3 m column on a 2 m x 2 m single footing on soil of subgrade modulus k = 20000 kN/m³,
        // carrying P = 100 kN and H = 10 kN along X at its head: the footing sinks P / (k A) and
        // turns H L / (k I), I = b⁴/12, and the head moves H L³ / 3EI (major axis) more than that
        // turn gives (its automatic support is the footing). Its 0.6 m square top step (BxT) 0.5 m
        // high takes no soil; its body 2² x 0.5 + 0.6² x 0.5 = 2.18 m³ stands on the 2 m base.
        [Fact]
        public void ColumnOnASingleFootingOnSoilSprings()
        {
            var structure = new Structure(false, true) { DesignCodeGroup = new ZENTEZO.Structures.DesingCodes.CodeGroup() };
            structure.DesignCodeGroup.FoundationInfo.YatakKatsayısıKnm = 20000;
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Ipe(), Steel());
            column.Automatic_Restrain.Enabled = true;
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0));
            footing.ShapeX.BT = footing.ShapeY.BT = 2000;
            footing.h1 = footing.h3 = 500;
            footing.BxT = footing.ByT = 600;
            structure.AddElements(new StructureBaseElement[] { column, footing });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            double k = 2e7, turn = 10000 * 3 / (k * 16 / 12.0);
            var foot = fe.FindNode(M(column.Start)).GetDisplacement(dead);
            Assert.Equal(-100000 / (k * 4), foot[2], 9);
            Assert.Equal(2.18e9, footing.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Sum(FrameModelTests.Volume), 0);
            Assert.Equal(turn, foot[4], 9);
            Assert.Equal(10000 * 27 / (3 * E * Iy) + turn * 3, fe.FindNode(M(column.End)).GetDisplacement(dead)[0], 8);
        }

        // A 2 m x 1 m footing turned 90° under a column, k = 20000 kN/m³: its stiffnesses about
        // its own axes, k·2·1³/12 = 3.333e6 and k·1·2³/12 = 1.333e7 N·m, swap, so about global X
        // it takes 1.333e7 and about Y 3.333e6.
        [Fact]
        public void TurnedFootingSwapsItsRotationalSprings()
        {
            var structure = new Structure(false, true) { DesignCodeGroup = new ZENTEZO.Structures.DesingCodes.CodeGroup() };
            structure.DesignCodeGroup.FoundationInfo.YatakKatsayısıKnm = 20000;
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Ipe(), Steel());
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Rotation = 90 };
            footing.ShapeX.BT = 2000;
            footing.ShapeY.BT = 1000;
            footing.h1 = 500;
            structure.AddElements(new StructureBaseElement[] { column, footing });

            var spring = (ZENTEZO.FiniteElements.Springs.NodeSpring)Assert.Single(structure.GetFiniteElementStructure().FindNode(M(column.Start)).Springs);
            Assert.Equal(2e7 * 8 / 12, spring.Direction.Rx, 3);
            Assert.Equal(2e7 * 2 / 12, spring.Direction.Ry, 3);
        }

        // A strip footing 12 m long, 1 m wide and 0.5 m deep (C25/30, E = 31000 MPa) on soil of
        // k = 20000 kN/m³, under a column carrying P = 100 kN at its middle: a beam on an elastic
        // foundation, k B per length, λ = (k B / 4EI)^¼; Hetényi's finite beam gives under the load
        // w = Pλ/2kB (cosh λL + cos λL + 2)/(sinh λL + sin λL) and
        // M = P/4λ (cosh λL - cos λL)/(sinh λL + sin λL) (sagging).
        [Fact]
        public void StripFootingIsABeamOnAnElasticFoundation()
        {
            var structure = new Structure(false, true) { DesignCodeGroup = new ZENTEZO.Structures.DesingCodes.CodeGroup() };
            structure.DesignCodeGroup.FoundationInfo.YatakKatsayısıKnm = 20000;
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(12000, 0, 0)) { B = 1000, D2 = 200, D3 = 300 };
            // Its section B x D without shear areas: a Bernoulli beam, as in the hand result.
            strip.Section = new RectangleSection(1000, 500) { ShearAreaY = 0, ShearAreaZ = 0 };
            var column = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), Ipe(), Steel());
            structure.AddElements(new StructureBaseElement[] { strip, column });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            double kb = 2e7, EI = 3.1e10 * 0.5 * 0.5 * 0.5 / 12, l = Math.Pow(kb / (4 * EI), 0.25), L = 12 * l, P = 100000;
            double sum = Math.Sinh(L) + Math.Sin(L);
            Assert.Equal(-P * l / (2 * kb) * (Math.Cosh(L) + Math.Cos(L) + 2) / sum, fe.FindNode(M(column.Start)).GetDisplacement(dead)[2], 7);
            Assert.Equal(P / (4 * l) * (Math.Cosh(L) - Math.Cos(L)) / sum, fe.FindFrame(M(column.Start), new Vector3d(6.5, 0, 0)).GetResult(dead).CalculateForceAtRelativeDistance(0)[4], 0);
            // Without the footing the column's foot carries P; with it the node is in balance.
            Assert.Equal(P, fe.FindNode(M(column.Start)).GetReactionForces(dead, true)[2], 3);
            Assert.Equal(0, fe.FindNode(M(column.Start)).GetReactionForces(dead)[2], 3);
        }

        // A concrete balcony slab 2 m out and 1 m wide, 0.2 m thick (E = 30000 MPa, ν = 0,
        // 25 kN/m³), held on its inner edge: under its own weight q = γ t its tip sinks
        // qL⁴/8EI + qL²/2κGA per metre.
        [Fact]
        public void BalconySlabUnderItsWeight()
        {
            var structure = new Structure(false, true);
            var slab = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new Vector3d(2000, 1000, 3000), new Vector3d(0, 1000, 3000)))
            {
                Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"),
                Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 },
            };
            slab.Constraints.Add(new ZENTEZO.Structures.StructureElements.SurfaceElements.EdgeConstraint(new NodeSt(new Vector3d(0, 0, 3000)), new NodeSt(new Vector3d(0, 1000, 3000))));
            structure.AddElements(slab);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            double q = 5000, w = q * 16 / (8 * 3e10 * 0.008 / 12) + q * 4 / (2 * 5 / 6.0 * 1.5e10 * 0.2);
            Assert.Equal(-w, fe.FindNode(new Vector3d(2, 0, 3)).GetDisplacement(dead)[2], w * 1e-6);
        }

        // A 4 m x 4 m mat slab 0.5 m thick (25 kN/m³) on soil of subgrade modulus k = 20000 kN/m³:
        // under its own weight it sinks evenly γ t / k, and the soil carries γ t A, γ t under
        // each shell.
        [Fact]
        public void MatSlabOnSoilSinksEvenlyUnderItsWeight()
        {
            var structure = new Structure(false, true) { DesignCodeGroup = new ZENTEZO.Structures.DesingCodes.CodeGroup() };
            structure.DesignCodeGroup.FoundationInfo.YatakKatsayısıKnm = 20000;
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500, Material = new FrameConcreteMaterial(30000, 0.2f, 25, 1e-5f, "C30") };
            slab.CreateMatSlab(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), new Vector3d(4000, 4000, 0), new Vector3d(0, 4000, 0)));
            structure.AddElements(slab);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.All(fe.Nodes, n => Assert.Equal(-25000 * 0.5 / 2e7, n.GetDisplacement(dead)[2], 9));
            Assert.Equal(25000 * 0.5 * 16, fe.Nodes.Sum(n => n.GetReactionForces(dead)[2]), 1.0);
            Assert.All(fe.GetElementsAll().OfType<ShellFE>(), s => Assert.Equal(25000 * 0.5, s.CalculateZeminGerilmesi(dead, dead)[0], 3));
        }

        // The window's shear wall between two 3 m columns 4 m apart (the sample 0.3 m section of
        // the default concrete, 25 kN/m³, held on its base): under its own weight its base carries
        // γ t L H; 2 kN/m² typed on it (Surface load on the selected ... shear walls, L selected)
        // 2 L H = 24 kN.
        [Fact]
        public void ShearWallBetweenTwoColumnsCarriesItsWeight()
        {
            var structure = new Structure(false, true);
            var columns = new[] { 0, 4000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), Ipe(), new FrameSteelMaterial("S0") { E = 210000, PoissonRatio = 0.3f })).ToArray();
            var wall = ShearWall2PH.CreateBetweenColumns(columns[0], columns[1]);
            structure.AddElements(new StructureBaseElement[] { columns[0], columns[1], wall });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            ZENTEZO.Editor.StructuralDesignJobs.AddSurfaceLoad(structure, new object[] { wall, live }, 2);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead, live }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(25000 * 0.3 * 4 * 3, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(dead)[2]), 1.0);
            Assert.Equal(2000 * 4 * 3, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(live)[2]), 1.0);
        }

        // The FE model's wall under a column is the first wall within 0.08 of the column's foot:
        // walls 0-1000 and 3000-4000 long, 4000 high; the foot (3500, 0, 4000) lies on the second
        // one's top edge (distance 0) and 3500 - 1000 = 2500 from the first one's corner.
        [Fact]
        public void ColumnFootTakesTheWallItStandsOn()
        {
            ShearWall2PH Wall(double x)
            {
                var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
                wall.CreateWall2PH(new Vector3d(x, 0, 0), new Vector3d(x + 1000, 0, 0), 4000, 4000);
                return wall;
            }
            var walls = new ShearWall[] { Wall(0), Wall(3000) };
            var column = new SteelColumn(new Vector3d(3500, 0, 4000), new Vector3d(3500, 0, 7000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));

            Assert.Same(walls[1], ZENTEZO.Structures.FemModels.Helper.selectelemetn(walls, false, column, out _));
        }

        // A 4 m x 4 m slab 0.2 m thick (25 kN/m³) resting on four weightless beams that cross
        // at its corners and run 1 m past them to pinned ends: its weight γ t A = 80 kN reaches
        // the beams only where its shells share their nodes, and by the plan's symmetry each of
        // the eight beam ends carries 10 kN.
        [Fact]
        public void SlabOnFourBeamsHandsItsWeightToTheirEnds()
        {
            var structure = new Structure(false, true);
            var slab = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new Vector3d(4000, 4000, 3000), new Vector3d(0, 4000, 3000)))
            {
                Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"),
                Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 },
            };
            var steel = new FrameSteelMaterial("S0") { E = 210000, PoissonRatio = 0.3f };
            var beams = new[] { 0, 4000 }.SelectMany(a => new[] { new SteelBeam(new Vector3d(a, -1000, 3000), new Vector3d(a, 5000, 3000), Ipe(), steel), new SteelBeam(new Vector3d(-1000, a, 3000), new Vector3d(5000, a, 3000), Ipe(), steel) }).ToArray();
            foreach (var beam in beams)
            {
                beam.Start_Restrain = Held(true, true, true, false, false, false);
                beam.End_Restrain = Held(true, true, true, false, false, false);
            }
            structure.AddElements(beams.Cast<StructureBaseElement>().Concat(new[] { slab }).ToArray());
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.All(beams.SelectMany(b => new[] { b.Start, b.End }), p => Assert.Equal(10000, fe.FindNode(M(p)).GetReactionForces(dead)[2], 1));
        }

        // A 5 m x 4 m slab 0.2 m thick (25 kN/m³) held only by four weightless columns at its
        // corners, fixed at their feet: its weight γ t A = 100 kN bends it both ways, and by the
        // plan's symmetry each column carries a quarter, 25 kN.
        [Fact]
        public void SlabOnFourCornerColumnsHandsEachAQuarter()
        {
            var structure = new Structure(false, true);
            var slab = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 3000), new Vector3d(5000, 0, 3000), new Vector3d(5000, 4000, 3000), new Vector3d(0, 4000, 3000)))
            {
                Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"),
                Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 },
            };
            var columns = new[] { (0, 0), (5000, 0), (5000, 4000), (0, 4000) }.Select(c => new ConcreteColumn(new Vector3d(c.Item1, c.Item2, 0), new Vector3d(c.Item1, c.Item2, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30000, 0, 0, 1e-5f, "C0")) { Start_Restrain = Held(true, true, true, true, true, true) }).ToArray();
            structure.AddElements(columns.Cast<StructureBaseElement>().Concat(new[] { slab }).ToArray());
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.All(columns, c => Assert.Equal(25000, fe.FindNode(M(c.Start)).GetReactionForces(dead)[2], 1));
        }

        // A concrete wall 4 m long, 3 m high and 0.2 m thick (25 kN/m³) held on its base, with a
        // 1 m x 1 m window: under its own weight its base carries γ t (4 · 3 - 1 · 1).
        [Fact]
        public void WallWithAWindowCarriesItsWeight()
        {
            var structure = new Structure(false, true);
            var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
            wall.CreateWall2PH(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), 3000, 3000);
            wall.CreateWall(wall.Wires[0], new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(1500, 0, 1000), new Vector3d(2500, 0, 1000), new Vector3d(2500, 0, 2000), new Vector3d(1500, 0, 2000)));
            structure.AddElements(wall);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(25000 * 0.2 * 11, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(dead)[2]), 1.0);
        }

        // A gable wall 4 m wide, 0.2 m thick (25 kN/m³), held on its base: a triangle 3 m high
        // (area 4 · 3 / 2), or a house-shaped wall 2 m high at its sides and 3 m at its ridge (five
        // corners, area 4 · 2 + 4 · 1 / 2): under its own weight its base carries γ t A.
        [Theory]
        [InlineData(6, new double[] { 0, 0, 4, 0, 2, 3 })]
        [InlineData(10, new double[] { 0, 0, 4, 0, 4, 2, 2, 3, 0, 2 })]
        public void GableWallCarriesItsWeight(double area, double[] corners)
        {
            var structure = new Structure(false, true);
            var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 25, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
            wall.CreateWall(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(Enumerable.Range(0, corners.Length / 2).Select(i => new Vector3d(1000 * corners[2 * i], 0, 1000 * corners[2 * i + 1])).ToArray()));
            structure.AddElements(wall);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.NotEmpty(fe.GetElementsAll().OfType<Shell3FE>());
            Assert.Equal(25000 * 0.2 * area, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(dead)[2]), 1.0);
        }

        // A 4 m beam under w = 10 kN/m, pinned at a support and at a point (1.37 m, 1.13 m) inside a weightless
        // house-shaped wall (five corners) held on its base: the wall's base carries wL/2.
        [Fact]
        public void BeamEndingInsideAWallOfFiveCornersIsJoinedToIt()
        {
            var structure = new Structure(false, true);
            var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 0, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
            wall.CreateWall(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new[] { new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), new Vector3d(4000, 0, 2000), new Vector3d(2000, 0, 3000), new Vector3d(0, 0, 2000) }));
            var beam = new SteelBeam(new Vector3d(1370, 0, 1130), new Vector3d(1370, 4000, 1130), Ipe(), Steel())
            {
                Start_Release = new FrameEndRelease(false, false, false, false, true, true),
                End_Restrain = Held(true, true, true, false, true, false),
            };
            structure.AddElements(new StructureBaseElement[] { wall, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(20000, fe.Nodes.Where(n => n.Position.z == 0).Sum(n => n.GetReactionForces(dead)[2]), 1.0);
        }

        // A weightless concrete wall 1 m long, 4 m high and 0.2 m thick (E = 30000 MPa, ν = 0)
        // held on its base, carrying w on its top; EI = E t³ / 12 per metre across its plane.
        static ShearWall2PH CantileverWall(Structure structure, LoadCaseStatic dead, double w)
        {
            var wall = new ShearWall2PH { Material = new FrameConcreteMaterial(30000, 0, 0, 1e-5f, "C30"), Section = new SheetingSection { Name = "W20", MaximumLength = 200 } };
            wall.CreateWall2PH(new Vector3d(0, 0, 0), new Vector3d(1000, 0, 0), 4000, 4000);
            structure.AddElements(wall);
            structure.LoadManager.Add(dead);
            wall.Loads.AddLoads(new ShearWallTopYayılıLoad { StaticCase = dead, LoadType = LoadAddType.User, LoadValue1 = (float)w, LoadValue2 = (float)w, Distance1 = 0, Distance2 = 1000, Direction = YayılıLoadDirection.Gravity });
            return wall;
        }

        // The wall under w = 10 kN/m buckles across its plane at the Euler load of a strut fixed
        // at its foot, w_cr = π² EI / (2H)².
        [Fact]
        public void WallFirstBucklingFactor()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            CantileverWall(structure, dead, 10);
            var combination = new LoadCombination("P");
            combination.AddLoadCases(dead, 1);
            var buckling = new LoadCaseBuckling { Name = "B", Combination = combination };

            new Solver(structure.GetFiniteElementStructure()).SolveBuckling(new[] { buckling });

            double expected = Math.PI * Math.PI * 3e10 * 0.008 / 12 / (8 * 8) / 10000;
            // Eight shells up the wall give it to 1%.
            Assert.Equal(expected, buckling.Results[0].Eigenvalue, expected * 0.01);
        }

        // The wall under P = 1000 kN/m and H = 1 kN/m across its plane on its top, solved with its
        // second-order effect: its top moves H (tan kL - kL) / (P k), k = √(P / EI).
        [Fact]
        public void WallSecondOrderDeflection()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var wall = CantileverWall(structure, dead, 1000);
            wall.Loads.AddLoads(new ShearWallTopYayılıLoad { StaticCase = dead, LoadType = LoadAddType.User, LoadValue1 = 1, LoadValue2 = 1, Distance1 = 0, Distance2 = 1000, Direction = YayılıLoadDirection.Y });
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveNonlinear(new LoadCase[] { dead });

            double k = Math.Sqrt(1e6 / (3e10 * 0.008 / 12));
            double expected = 1000 * (Math.Tan(4 * k) - 4 * k) / (1e6 * k);
            Assert.Equal(expected, fe.FindNode(new Vector3d(1, 0, 4)).GetDisplacement(dead)[1], expected * 0.02);
        }
}
}
