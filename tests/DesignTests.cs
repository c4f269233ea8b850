using System.IO;
using System.Linq;
using Designer;
using Designer.EarthQuake.Braces;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes.Saving;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;

namespace Tests
{
    public class DesignSaverTests
    {
        // Design results saved for a block and opened again: the block's check and its steel frame
        // results give way to the opened ones (one set), with the checked part and present value,
        // and the frames; those of another code's design (another title) stay.
        [Fact]
        public void BlockCheckOpensWithItsSavedValue()
        {
            var structure = new Structure(false, true);
            Structure.CurrentUIStructure = structure;
            var block = new BuildingBlock { Id = 3 };
            structure.YapıBlocks.Add(block);
            var check = new AllDesignInfoContainer(new DesignResultPart());
            check.Present.Value = 0.85f;
            block.Designdata.Steelcontainers.Add(check);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { beam });
            var result = new SteelFrameResultContainer(beam) { Title = "LRFD", IsEarthQuake = true, capacityshareratios = new[] { 0.4f, 0.6f } };
            var member = new SteelDesignMember(beam);
            member.Parts[DesignCodePartType.FlexuralDesigner].Ratio = 0.7f;
            member.Results.Add(new SteelCombineForces { SafeFactor = 0.7f });
            result.Members.Add(member);
            result.id_frames.Add(3);
            result.BlokCodeCheck.Members.Add(new BlockCodeCheckMember { Member = beam });
            block.Designdata.SteelFrameDesignResults.Add(result);
            var dir = Path.Combine(Path.GetTempPath(), "designsaver");
            Directory.CreateDirectory(dir);

            new DesignSaver().Save(structure, dir, "model.design");
            // A design of the beam by another code run after the save keeps its results.
            var ydkt = new SteelFrameResultContainer(beam) { Title = "YDKT" };
            ydkt.Members.Add(new SteelDesignMember(beam));
            block.Designdata.SteelFrameDesignResults.Add(ydkt);
            new DesignSaver().Open(structure, dir, "model.design");

            var reopened = block.Designdata.Steelcontainers.Single();
            Assert.NotSame(check, reopened);
            Assert.Same(check.AspectData, reopened.AspectData);
            Assert.Equal(0.85f, reopened.Present.Value);
            Assert.Contains(ydkt, block.Designdata.SteelFrameDesignResults);
            var opened = block.Designdata.SteelFrameDesignResults.Single(c => c != ydkt);
            Assert.NotSame(result, opened);
            Assert.Equal(("LRFD", true, false), (opened.Title, opened.IsEarthQuake, opened.IsVirtual));
            Assert.Same(beam, opened.ParentFrame);
            Assert.Same(beam, opened.Members.Single().Frame);
            Assert.Equal(0.7f, opened.Members.Single().Parts[DesignCodePartType.FlexuralDesigner].Ratio);
            Assert.Equal(0f, opened.Members.Single().Parts[DesignCodePartType.TensionDesigner].Ratio);
            Assert.Equal(0.7f, opened.Members.Single().Results.Single().SafeFactor);
            Assert.Equal(beam.Id, opened.BlokCodeCheck.Members.Single().Memberid);
            Assert.Equal(new[] { 0.4f, 0.6f }, opened.capacityshareratios);
            Assert.Null(opened.capacityaveragesofratios);

            // Opened into another model (other block ids, no such frame): nothing is added.
            var other = new Structure(false, true);
            Structure.CurrentUIStructure = other;
            other.YapıBlocks.Add(new BuildingBlock { Id = 4 });
            new DesignSaver().Open(other, dir, "model.design");
            Assert.Empty(other.YapıBlocks[0].Designdata.Steelcontainers);
            Assert.Empty(other.SteelFrameDesignResults);
        }

        // The LRFD design of a column keeps its result container, with the column, in each of the
        // structure's two blocks, in place of an earlier run's; the structure holds it once, so a
        // save and open gives each block the opened container in place of its own, one each.
        [Fact]
        public void LrfdDesignKeepsItsResultsInTheBlocks()
        {
            var structure = MemberModels.PinnedColumn(2000, new WideFlangeSection(400, 4, 12, 200), 500, "D", out var dead);
            var block = new BuildingBlock { Id = 2 };
            structure.YapıBlocks.Add(block);
            structure.YapıBlocks.Add(new BuildingBlock { Id = 3 });

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));
            code.RunDesign();

            var result = block.Designdata.SteelFrameDesignResults.Single();
            Assert.Same(structure.Elements.OfType<SteelColumn>().Single(), result.Members.Single().Frame);
            Assert.Equal(new[] { 2, 3 }, result.id_frames);
            Assert.Same(result, structure.SteelFrameDesignResults.Single());

            var dir = Path.Combine(Path.GetTempPath(), "designsaver");
            Directory.CreateDirectory(dir);
            Structure.CurrentUIStructure = structure;
            new DesignSaver().Save(structure, dir, "blocks.design");
            new DesignSaver().Open(structure, dir, "blocks.design");
            Assert.Equal(new[] { 1, 1 }, structure.YapıBlocks.Select(b => b.Designdata.SteelFrameDesignResults.Count));
            Assert.NotSame(result, block.Designdata.SteelFrameDesignResults.Single());
        }
    }

    public class BuildingBlockTests
    {
        // A two-storey one-bay frame (storeys at 3 and 6 m) on a tie beam at 0: the tie beam lies
        // wholly on the lowest level (the foundation block), the two columns and the beam of each
        // storey make its block: 3 blocks of 1, 3 and 3 elements; with a 3 m basement the first
        // storey's block is the basement's.
        [Fact]
        public void TwoStoreyFrameSplitsIntoFoundationAndStoreyBlocksThatKeepTheDesign()
        {
            var structure = MemberModels.TwoStoreyFrame(out var dead);

            var blocks = new BuildingBlockCalculator(structure, 3000).Calculate();
            Assert.Equal(new[] { 1, 3, 3 }, blocks.Select(b => b.Elements.Count));
            Assert.Equal(new[] { true, false, false }, blocks.Select(b => b.IsTemelBlock));
            Assert.Equal(new[] { false, true, false }, blocks.Select(b => b.IsBodrumKat));
            Assert.Equal(new[] { 0, 3000, 6000.0 }, blocks.Select(b => b.Zmax));

            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g)).RunDesign();
            Assert.Equal(new[] { 0, 1, 2 }, structure.YapıBlocks.Select(b => b.Id));
            Assert.Equal(4, structure.YapıBlocks[2].Designdata.SteelFrameDesignResults.Single().Members.Count);
        }

        // The structure's EC8 code puts the basement top at 3 m above its lowest node (no node on a
        // foundation): the first storey is the basement's block; without a basement it is a storey
        // block again; a column added on top (6 to 9 m) makes a fourth block.
        [Fact]
        public void BlocksFollowTheCodesBasementAndTheModel()
        {
            var structure = MemberModels.TwoStoreyFrame(out _);
            var info = new TsEarthquakeInfoEc8 { BodrumKatÜstKotu = 3000 };
            structure.DesignCodeGroup = new CodeGroup();
            structure.DesignCodeGroup.EartQuakeCode = new EarthquakeEc8(structure, structure.DesignCodeGroup, info);

            structure.CalculateBlocks();
            Assert.Equal(new[] { false, true, false }, structure.YapıBlocks.Select(b => b.IsBodrumKat));
            info.BodrumKatVarmı = false;
            structure.CalculateBlocks();
            Assert.Equal(new[] { false, false, false }, structure.YapıBlocks.Select(b => b.IsBodrumKat));
            structure.AddElements(new SteelColumn(new Vector3d(0, 0, 6000), new Vector3d(0, 0, 9000), new WideFlangeSection(300, 7, 11, 150), MemberModels.Steel()));
            structure.CalculateBlocks();
            Assert.Equal(new[] { 0, 3000, 6000, 9000.0 }, structure.YapıBlocks.Select(b => b.Zmax));
        }
    }

    public class EarthquakeEc8Tests
    {
        // The seismic state of the EC8 code starts from the reduced spectral acceleration at the
        // period Ta: with A0 = 0.4, I = 1, TA = 0.1, TB = 0.6 and R = 2 (no analysis yet),
        // S(0.1) = 1 + 1.5 = 2.5, Ra(0.1) = 1.5 + 0.5 = 2, Sar = 0.4 × 2.5 × 9.81 / 2 = 4.905.
        [Fact]
        public void StateStartsFromTheSpectralAccelerationAtTa()
        {
            var structure = new Structure(false, true);
            var group = new CodeGroup();
            var code = new EarthquakeEc8(structure, group, new TsEarthquakeInfoEc8());
            group.EartQuakeCode = code;

            var state = ((EarthQuake_FeaState)code.GetState()).DepremState;

            Assert.Equal(4.905, state.StaticX.Sar, 3);
            Assert.Equal(0.6f, state.DynamicX.Tcx);
        }

        // The drift limit of a storey is 0.005 times its height (no 50 % increase): with storeys
        // at 0, 3 and 6 m, the 6 m level (X) and the 3 m level (Y) are each 3000 mm above the
        // level below, so both allow 0.005 × 3000 = 15 mm, and a drift of 10 mm passes.
        [Fact]
        public void DriftLimitIsTheRatioTimesTheStoreyHeight()
        {
            var structure = new Structure(false, true);
            structure.AksSystem.AddStories(new ZENTEZO.Structures.Grids.Story(0f), new ZENTEZO.Structures.Grids.Story(3000f), new ZENTEZO.Structures.Grids.Story(6000f));
            var code = new EarthquakeEc8(structure, new CodeGroup(), new TsEarthquakeInfoEc8 { ÖtelemeSınırYüzde50Arttır = false });
            var spectrum = new LoadCaseResponseSpectrum(new LoadCaseModal { Name = "MODAL" }, CaseDirection.X);
            var levels = structure.LevelData.Level.ToArray();
            spectrum.AnlysisिDataX.Add(new EarthQuakeAnalysisData { Level = levels[2], MaxNodeDeltaX = 10 });
            spectrum.AnlysisिDataY.Add(new EarthQuakeAnalysisData { Level = levels[1], MaxNodeDeltaY = 10 });

            code.ControlDeflection(spectrum);

            var checks = structure.State.DepremState.depremTeleme;
            Assert.Equal(new[] { 0f, 3000f, 6000f }, levels.Select(l => l.Elevation));
            Assert.Equal(new[] { 15.0, 15.0 }, checks.Select(c => System.Math.Round(c.Limit, 6)));
            Assert.All(checks, c => Assert.True(c.IsSafe));
        }
    }

    public class LinkBeamRegionTests
    {
        // A link region from x = 1000 to 2000 on a beam drawn from x = 6000 back to 0 at 3000:
        // its end at x = 0 is the nearer, so the region lies 1000 and 2000 from it.
        [Fact]
        public void RegionOnAReversedBeamIsMeasuredFromItsNearerEnd()
        {
            var beam = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(0, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235")) { IsBeam = true };
            var region = new Designer.EarthQuake.Braces.BagKirisRegion(new Vector3d(1000, 0, 3000), new Vector3d(2000, 0, 3000));

            region.CalculateRelativedist(beam, out var startrel, out var endrel);

            Assert.Equal(1000, startrel, 6);
            Assert.Equal(2000, endrel, 6);
        }

        // An X brace in one 3 m storey between two columns 6 m apart: both diagonals meet a
        // column at each end and start at the storey floor, so both make the one eccentric group.
        [Fact]
        public void BothBracesOfAStoreyMakeItsEccentricGroup()
        {
            var structure = new Structure(false, true);
            structure.AksSystem.AddStories(new ZENTEZO.Structures.Grids.Story(0f), new ZENTEZO.Structures.Grids.Story(3000f));
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100);
            var a = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 3000), section, MemberModels.Steel());
            var b = new SteelBeam(new Vector3d(6000, 0, 0), new Vector3d(0, 0, 3000), section, MemberModels.Steel());
            structure.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), section, MemberModels.Steel()), new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), section, MemberModels.Steel()), a, b });

            var groups = Designer.EarthQuake.Braces.Classifiers.BraceClassifier.calculatedışmerkez(structure);

            Assert.Equal(new[] { a, b }, groups.Single().braces);
        }

        // A one-brace (king) bay under TBDY 2018 drifting 0.012 (X+) and -0.01 (X-): past
        // Ycr = 0.01006614 but short of Ypl = 0.5 x 0.03177551 = 0.015887755, so it takes the limits
        // of the band between them, (0.012 - 0.01006614) / (0.015887755 - 0.01006614) = 0.33219 of
        // the way, signed by each direction's drift.
        [Fact]
        public void OneBraceBayDriftingBetweenItsLimitsTakesTheirBand()
        {
            var code = new TsEarthQuake2018(new Structure(false, true), new CodeGroup(), new TsEarthquakeInfo2018());
            code.LoadCases.Add(new LoadCasesCalculations { N = 100, M = 0, V = 0 });
            code.LoadCases.EarthquakeLoadCaseXpos = new EarthQuakeLoadCases { LoadCase = { Y = 36, Ya = 0.012f } };
            code.LoadCases.EarthquakeLoadCaseXneg = new EarthQuakeLoadCases { LoadCase = { Y = -30, Ya = -0.01f } };
            var brace = new BraceMerkezi { HasOneBraceKral = true, Profile = new BraceProfile(new WideFlangeSection(200, 5.6f, 8.5f, 100)) };
            brace.Brace.BaseSettings = code;

            brace.Calculate();

            var limits = code.RijitlikControl;
            Assert.Equal(new[] { 0.01006614f, 0.015887755f }, new[] { limits.Ycr, limits.Ypl });
            Assert.Equal(0.33219, limits.Factor1, 4);
            Assert.Equal(-0.33219, limits.Factor2, 4);
        }
    }

    public class AiscLrfdTests
    {
        // The LRFD code's combinations after the analysis: 1.4D, 1.2D + 1.6L, 1.2D + 1.0W + L and
        // 0.9D + 1.0W (ASCE 7-16, 2.3.1), then 1.2D ± E + L and 0.9D ± E (2.3.6) with the vertical
        // seismic type, the same again when asked a second time.
        [Fact]
        public void GravityCombinationsCarryTheLrfdFactors()
        {
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead };
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live };
            var model = new FeStructure(new AnalysisOption(), true) { LoadManager = new LoadManager() };
            model.LoadManager.Add(dead, live, new LoadCaseStatic("E") { CaseType = LoadCaseType.Quake }, new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind });
            var code = new AiscLrdfDesigner(new Structure(false, true), new CodeGroup());

            var combinations = code.CreateLoadsAfterAnalysis(new Solver(model)).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "1.4D", "1.2D+1.6L", "1.2D+W+L", "0.9D+W", "1.2D+E+L", "1.2D-E+L", "0.9D+E", "0.9D-E" }, combinations.Select(c => c.Name));
            Assert.Equal(new[] { 1.2f, 1.6f }, combinations[1].LoadCasesScales);
            Assert.Equal(new LoadCase[] { dead, live }, combinations[1].LoadCases);
            Assert.Equal(new[] { 1.2f, 1, 1 }, combinations[2].LoadCasesScales);
            Assert.Equal(new[] { 0.9f, -1 }, combinations[7].LoadCasesScales);
            Assert.Equal(8, code.CreateLoadsAfterAnalysis(new Solver(model)).Length);
        }

        // The LRFD design's AISC 360-16 checks (CalculateAisc) of a pinned column 4 m high, an IPE
        // 200 as its plates (h 200, b 100, tw 5.6, tf 8.5 mm) of S235, under D = 50 kN, in the
        // code's combination 1.4D: A = 2724.8 mm², iy = √(1419344.7 / 2724.8) = 22.823 mm,
        // KL / r = 175.26 > 4.71 √(E / Fy) = 140.80, Fe = π² 210000 / 175.26² = 67.48 MPa,
        // Fcr = 0.877 Fe = 59.18 MPa (E3), φc Pn = 0.9 × 59.18 × 2724.8 = 145.13 kN;
        // Pu = 70 kN: ratio 0.4823, also in H1-1a with no moment.
        [Fact]
        public void PinnedColumnRatioIsItsElasticBucklingStrength()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);
            structure.YapıBlocks.Add(new BuildingBlock { Id = 1 });

            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g)).RunDesign();

            var parts = structure.SteelFrameDesignResults.Single().Members.Single().Parts;
            Assert.Equal(0.4823, parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
            Assert.Equal(0.4823, parts[DesignCodePartType.FlexuralDesigner].Ratio, 3);
        }

        // The same column by the Turkish YDKT as the window's Design makes it: the code's
        // combinations (1.4G, 1.2G) added to the model, then the member checks (AISC 360-10,
        // φc = 0.9): Pu = 1.4 x 50 = 70 kN over φc Pn = 145.13 kN, ratio 0.4823; the same by
        // the code's own run, kept in the block.
        [Fact]
        public void YdktDesignTakesTheCodesCombinations()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);

            var code = MemberModels.DesignedBy(structure, (s, g) => new TsSteelYDKT(s, g));

            Assert.Equal(0.4823, code.Frames.Single().SafeFactor, 3);
            code.RunDesign();
            Assert.Equal(0.4823, structure.SteelFrameDesignResults.Single().Members.Single().Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }

        // The same column by the Turkish GKT (its combinations G and G + Q, Q unloaded; the AISC
        // formulas with Ωc = 1.67): Pa = 50 kN over Pn / Ωc = 161.26 / 1.67 = 96.56 kN, ratio 0.5178.
        [Fact]
        public void GktColumnRatioIsItsBucklingStrengthOverOmega()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(live);
            var code = new TsSteelGKT(structure, structure.DesignCodeGroup = new CodeGroup());
            var solver = new Solver(structure.GetFiniteElementStructure());
            solver.SolveLinearStatic(new LoadCase[] { dead, live }, out _);
            ZENTEZO.Editor.StructuralDesignJobs.Combinations(structure, code, solver);

            code.RunDesign();

            Assert.Equal(0.5178, structure.SteelFrameDesignResults.Single().Members.Single().Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }

        // The same column by AISC ASD, under its combinations (D governs here): Pn = 59.18 x
        // 2724.8 = 161.26 kN, Pn / Ωc = 161.26 / 1.67 = 96.56 kN, Pa = 50 kN: ratio 0.5178.
        [Fact]
        public void AsdColumnRatioIsItsBucklingStrengthOverOmega()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);
            structure.YapıBlocks.Add(new BuildingBlock { Id = 1 });

            MemberModels.DesignedBy(structure, (s, g) => new AiscAsdDesigner(s, g)).RunDesign();

            Assert.Equal(0.5178, structure.SteelFrameDesignResults.Single().Members.Single().Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }

        // The window's design (Calculator) by LRFD ends with the code's own run under the
        // designer's combinations, a failing beam or not. The pinned column above under D = L = 50
        // kN: 1.2D + 1.6L = 140 kN governs over 1.4D = 70 kN, 140 / 145.12 = 0.9647. Beside it a
        // 1 m cantilever of the same plates, fixed at its start, under D = L = 30 kN at its tip,
        // fails: Lb = 1 m < Lp = 1.76 iy √(E / Fy) = 1.20 m, φ Mn = φ Mp = 0.9 x 235 x 209659.6 =
        // 44.343 kNm against Mu = 84 kNm.
        [Fact]
        public void LrfdRunTakesTheDesignersCombinationsBesideAFailingBeam()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(live);
            structure.Elements.OfType<SteelColumn>().Single().AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 1 });
            var beam = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), MemberModels.Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            structure.AddElements(beam);
            foreach (var loadcase in new[] { dead, live })
                beam.AddLoad(new TekilLoadsFrame(loadcase, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 30, LoadDistance = 1 });
            structure.YapıBlocks.Add(new BuildingBlock { Id = 1 });

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            Assert.False(code.Beams.AllChecksOk);
            Assert.Equal(0.9647, structure.SteelFrameDesignResults.Single().Members.Single().Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }
    }

    public class Ec3DesignTests
    {
        // Analysis > Load combinations (EC3) clicked twice on the dead and live cases G and Q:
        // EN 1990 6.10 gives 1.35G and 1.35G + 1.5Q, each once in the model.
        [Fact]
        public void Ec3CombinationsMadeTwiceStandOnce()
        {
            var structure = new Structure(false, true);
            structure.LoadManager.Add(new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false }, new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false });
            var group = structure.DesignCodeGroup = new CodeGroup();

            for (int click = 0; click < 2; click++)
                ZENTEZO.Editor.StructuralDesignJobs.Combinations(structure, new Ec3Designer(structure, group));

            Assert.Equal(new[] { "1.35G", "1.35G+1.5Q" }, structure.LoadManager.LoadCombinations.Select(c => c.Name));
        }

        // EC3, GKT and YDKT design from two combinations without earthquake at least: one static
        // combination beside a seismic one throws "Combination Count Less"; with a second static
        // one both are taken, the seismic one left out.
        [Fact]
        public void SteelCodesNeedTwoStaticCombinations()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead };
            var quake = new LoadCaseStatic("E") { CaseType = LoadCaseType.Quake };
            structure.LoadManager.Add(dead, quake);
            var ultimate = new LoadCombination("1.35G");
            ultimate.AddLoadCases(dead, 1.35f);
            var seismic = new LoadCombination("G+E");
            seismic.AddLoadCases(dead, 1);
            seismic.AddLoadCases(quake, 1);
            structure.LoadManager.AddLoadCombination(ultimate, seismic);
            var codes = new SteelCodeBase[] { new Ec3Designer(structure, new CodeGroup()), new TsSteelGKT(structure, new CodeGroup()), new TsSteelYDKT(structure, new CodeGroup()) };

            foreach (var code in codes)
                Assert.Equal("Combination Count Less", Assert.Throws<System.Exception>(() => code.GetDesignCombinations()).Message);
            var service = new LoadCombination("G");
            service.AddLoadCases(dead, 1);
            structure.LoadManager.AddLoadCombination(service);
            foreach (var code in codes)
                Assert.Equal(new[] { ultimate, service }, code.GetDesignCombinations());
        }

        // A welded I 524 x 200 (tw 5, tf 12 mm) of S235 in bending alone: its web c / t = 500 / 5 =
        // 100 lies between 83 ε and 124 ε (ψ = -1) of Table 5.2, class 3; its flanges (97.5 / 12 = 8.1
        // ≤ 9 ε) are class 1.
        [Fact]
        public void WebInBendingBetweenItsClass2And3LimitsIsClass3()
        {
            var section = new WideFlangeSection(0.524f, 0.005f, 0.012f, 0.2f);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };

            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class3, Designer.Steel.Eurocode.SectionClassifierEc3.CalculateEc3SectionType(section, steel));
        }

        // A tube 219.1 x 4 of S355 (Table 5.2 sheet 3): ϵ² = 235 / 355 = 0.662, d / t = 54.8 lies
        // between 70ϵ² = 46.3 and 90ϵ² = 59.6: class 3.
        [Fact]
        public void TubeIsClassedByItsDiameterOverThickness()
        {
            var tube = new CirclePipeSection(109.55f, 4);
            var steel = new FrameSteelMaterial("S355") { E = 210000, PoissonRatio = 0.3f, fy = 355, fu = 490 };
            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class3, Designer.Steel.Eurocode.SectionClassifierEc3.CalculateEc3SectionType(tube, steel, null, 0.001));
        }

        // A pinned column 4 m high, an IPE 200 (h 200, b 100, tw 5.6, tf 8.5 mm, roots r1 12 mm, on
        // its outline) of S235, analysed under 50 kN at its head and designed by EC3 under 1.35G with
        // the code's γM1 = 1.35. A = 2 × 100 × 8.5 + 183 × 5.6 + (4 − π) 12² = 2848.41 mm² (table
        // 2848), Iz = 1.42368e6 mm⁴ (table 1.424e6), iz = 22.3566 mm; λ1 = π √(210000 / 235) = 93.913,
        // λ̄z = 4000 / 22.3566 / 93.913 = 1.90515; curve b (α 0.34): Φ = 2.60467, χ = 0.228267;
        // N_b,Rd = 0.228267 × 2848.41 × 235 / 1.35 = 113183 N, N_Ed = 67500 N: ratio 0.5964.
        [Fact]
        public void PinnedColumnRatioIsItsMinorAxisBuckling()
        {
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100) { r1 = 12, Area = 2724.8f, MomentOfInertiaY = 1.8456e7f, MomentOfInertiaZ = 1.4193e6f, TorsionConstant = 6.98e4f };
            var structure = MemberModels.PinnedColumn(4000, section, 50, "G", out var dead);

            var designer = MemberModels.Ec3Designed(structure, dead, out var ultimate).Frames.Single();
            Assert.Equal(0.5964, designer.SafeFactor, 3);
            designer.GetBad_CompressionResult(out var governing);
            Assert.Same(ultimate, governing);
        }

        // The same column given K = 0.7 about its minor axis: λ̄z = 0.7 x 1.90515 = 1.33360, Φ =
        // 1.58196, χ = 0.411031, N_b,Rd = 203803 N: ratio 0.3312 (about y, K 1, and in torsion it
        // does not govern).
        [Fact]
        public void ColumnBucklesOverItsGivenBucklingLength()
        {
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100) { r1 = 12, Area = 2724.8f, MomentOfInertiaY = 1.8456e7f, MomentOfInertiaZ = 1.4193e6f, TorsionConstant = 6.98e4f };
            var structure = MemberModels.PinnedColumn(4000, section, 50, "G", out var dead);
            structure.Frames.OfType<SteelColumn>().Single().DesignParemters.BucklingFactor3 = 0.7;

            Assert.Equal(0.3312, MemberModels.Ec3Designed(structure, dead, out _).Frames.Single().SafeFactor, 4);
        }

        // The buckling lengths found by the analysis (the window's on/off): the pinned column buckles
        // about each axis at its Euler load π² E I / L² under G (K = 1 about both); fixed at its
        // foot and free at its head at π² E I / (2L)² (K = 2). Members in four elements give them
        // to 0.1 % (no shear areas: no shear deformation, as in Euler's load). The factors given
        // before (0.7) give way to them.
        [Theory]
        [InlineData(false, 1.0)]
        [InlineData(true, 2.0)]
        public void AnalysisFindsTheColumnsEffectiveLengthFactors(bool cantilever, double k)
        {
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100) { Area = 2850, MomentOfInertiaY = 1.943e7f, MomentOfInertiaZ = 1.42e6f, TorsionConstant = 6.98e4f, ShearAreaY = 0, ShearAreaZ = 0 };
            var structure = MemberModels.PinnedColumn(4000, section, 50, "G", out var dead);
            var column = structure.Frames.OfType<SteelColumn>().Single();
            column.DesignParemters.BucklingFactor2 = column.DesignParemters.BucklingFactor3 = 0.7;
            if (cantilever)
            {
                column.Start_Restrain = new NodeRestraint(true, true, true, true, true, true);
                column.End_Restrain = new NodeRestraint(false, false, false, false, false, false);
            }
            var combination = new LoadCombination("G");
            combination.AddLoadCases(dead, 1);
            // The pinned column has no buckling case: its load combination makes one.
            if (cantilever)
                structure.LoadManager.Add(new LoadCaseBuckling { Name = "B", Combination = combination, ExternalCase = false });
            else
                structure.LoadManager.AddLoadCombination(combination);
            structure.IsSolveBuckling = true;

            var solver = new Solver(structure.GetFiniteElementStructure());
            solver.SolveLinearStatic(new LoadCase[] { dead }, out _);
            new Ec3Designer(structure, new CodeGroup()).CreateLoadsAfterAnalysis(solver);

            Assert.Equal(k, column.DesignParemters.BucklingFactor2, 0.01 * k);
            Assert.Equal(k, column.DesignParemters.BucklingFactor3, 0.01 * k);
        }

        // A pinned 2 m column, I 400 x 200 (tw 4, tf 12 mm, no roots) of S235 under 400 kN, EC3
        // under 1.35G: its web c / t = 376 / 4 = 94 > 42 ε is class 4 (EN 1993-1-5, 4.4, ψ = 1,
        // kσ = 4): λ̄p = 94 / (28.4 x 2) = 1.65493, ρ = (λ̄p - 0.22) / λ̄p² = 0.52393, Aeff = 6304 -
        // (1 - ρ) 376 x 4 = 5587.99 mm² (the flanges' 98 / 12 are not); λ̄z = 2000 / 50.3824 /
        // 93.913 √(5587.99 / 6304) = 0.39797, curve c (a welded I section, tf ≤ 40 mm, about
        // z-z; Table 6.2): Φ = 0.62769, χ = 0.89840, N_b,Rd = χ Aeff 235 / 1.35 = 873891 N against
        // 540000 N: ratio 0.61793.
        [Fact]
        public void SlenderWebColumnBucklesWithItsEffectiveArea()
        {
            var structure = MemberModels.PinnedColumn(2000, new WideFlangeSection(400, 4, 12, 200), 400, "G", out var dead);

            Assert.Equal(0.61793, MemberModels.Ec3Designed(structure, dead, out _).Frames.Single().SafeFactor, 4);
        }

        // A pinned 4 m column, welded I 400 x 400 (tw 4, tf 6 mm) of S235 under 380 kN, EC3 under
        // 1.35G: class 4, Aeff = 6352 - 4 (1 - 0.50447) 198 x 6 - (1 - 0.51013) 388 x 4 =
        // 3236.94 mm² (as the slender web column above). With the section's iy = 179.984, iz =
        // 100.379 mm, It = Σ b t³ / 3 = 2·400·6³/3 + 388·4³/3 = 65.877e3 mm⁴, Iw = Iz (h - tf)² / 4
        // = 2.48386e12 mm⁶ and G = E / 2.6: Ncr,T = (G It + π² E Iw / 4000²) / (iy² + iz²) =
        // 7.70132e6 N (6.3.1.4), λ̄T = √(Aeff 235 / Ncr,T) = 0.31428, curve c: Φ = 0.57739, χ =
        // 0.94185, N_b,Rd = χ Aeff 235 / 1.35 = 530701 N, below its flexural buckling about z
        // (533978 N): 513000 N gives 0.96665.
        [Fact]
        public void WideThinColumnBucklesInTorsion()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(400, 4, 6, 400), 380, "G", out var dead);

            var designer = MemberModels.Ec3Designed(structure, dead, out _).Frames.Single();
            Assert.Equal(530701, designer.GetBad_CompressionResult(out _).Pn, 1.0);
            Assert.Equal(0.96665, designer.SafeFactor, 1e-4);
        }

        // A simply supported girder 20 m long, welded I 800 x 200 (tw 4, tf 12 mm) of S235, held by
        // a diaphragm, under G = 30 kN at midspan, EC3 under 1.35G: its web c / t = 776 / 4 = 194 >
        // 124 ε is class 4 in bending (ψ = -1, kσ = 23.9, EN 1993-1-5 4.4): λ̄p = 194 / (28.4
        // √23.9) = 1.39728, ρ = (λ̄p - 0.11) / λ̄p² = 0.65933 of bc = 388 keeps 255.821 (102.329
        // at the flange), a hole of 132.179 mm; the neutral axis drops to 384.259 mm from the
        // tension face, Ieff = 872.863e6 mm⁴, Weff = Ieff / 415.741 = 2.099535e6 mm³;
        // 1.35 x 30 x 20 / 4 = 202.5 kNm against Weff fy / γM1 = 493.391 / 1.35 kNm: ratio 0.55407.
        [Fact]
        public void SlenderWebGirderBendsWithItsEffectiveModulus()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(20000, 0, 0), new WideFlangeSection(800, 4, 12, 200), new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 })
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 30, LoadDistance = 0.5f });

            Assert.Equal(0.55407, MemberModels.Ec3Designed(structure, dead, out _).Beams.Single().SafeFactor, 4);
        }
        // A simply supported beam 4 m long, welded I 300 x 300 (tw 8, tf 8 mm) of S235, under
        // G = 20 kN across at midspan (global Y, about its minor axis), EC3 under 1.35G: its
        // flanges c / t = 146 / 8 = 18.25 > 14 ε make it class 4; bent about z each flange's
        // compressed outstand (ψ = 0, kσ = 0.57, EN 1993-1-5 Table 4.2) has λ̄p = 18.25 / (28.4
        // √0.57) = 0.85115, ρ = (λ̄p - 0.188) / λ̄p² = 0.91537, so a 12.355 mm tip is lost: the
        // axis moves 4.1359 mm to the tension side, Ieff = 31.8029e6 mm⁴ over 150 - 4.1359 mm,
        // Weff,z = 218.031e3 mm³ (Wel,z = 240.081e3); Mz = 1.35 x 20 x 4 / 4 = 27 kNm against
        // Weff fy / γM0 = 51.237 kNm: 0.52696.
        [Fact]
        public void SlenderFlangeBeamBendsAboutItsMinorAxisWithItsEffectiveModulus()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), new WideFlangeSection(300, 8, 8, 300), new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 })
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Y, LoadAddType.User) { LoadValue = 20, LoadDistance = 0.5f });

            var bending = MemberModels.Ec3Designed(structure, dead, out _).Beams.Single().GetBad_BendingResult(out _);
            Assert.Equal(51237.3, bending.Mn3, 0);
            Assert.Equal(0.52696, bending.Safe, 4);
        }

        // A crane runway beam (a runway line of a crane group), a 300 x 150 I (tw 7.1, tf 10.7 mm)
        // of S235 simply supported over 6 m, with G = 30 kN down and 2 kN across at midspan, EC3
        // under 1.35G. At midspan the flange under the rail takes M2 / (h - tf) = 60.75e6 / 289.3 =
        // 209990 N against 150 x 10.7 x 235 = 377175 N (0.556743) and the whole lateral moment
        // M3 = 4.05 kN m against 10.7 x 150² / 4 x 235 = 14.1441 kN m (0.286339): ratio 0.843082.
        [Fact]
        public void RunwayFlangeUnderTheRailTakesTheLateralMoment()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new WideFlangeSection(300, 7.1f, 10.7f, 150), MemberModels.Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            structure.AddElements(new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(new Frame[] { beam }, new Frame[] { new SteelBeam(new Vector3d(0, 10000, 0), new Vector3d(6000, 10000, 0), null, null) }));
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 30, LoadDistance = 0.5f });
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Y, LoadAddType.User) { LoadValue = 2, LoadDistance = 0.5f });

            var designer = MemberModels.Ec3Designed(structure, dead, out _).Beams.Single();
            Assert.Equal(0.843082, designer.Results.Max(r => r.PointResults[2].KrenFlangePmm.Safe), 4);
        }

        // The web of the same runway beam under a wheel (EN 1993-6 5.7.1) of a crane of 100 kN
        // lifting 200 kN on 8 wheels: Qr,max = (100 / 2 + 200) / 4 = 62.5 kN, Fz,Ed = 1.35 x 62.5 =
        // 84.375 kN, on a 50 x 30 mm rail not fixed to the flange (Table 5.1 (b)): Ir = 50 x 30³ /
        // 12 = 112500 mm⁴, beff = 50 + 30 + 10.7 = 90.7 mm, If,eff = 90.7 x 10.7³ / 12 = 9259.3 mm⁴,
        // leff = 3.25 (121759.3 / 7.1)^(1/3) = 83.810 mm; σoz,Ed = 84375 / (83.810 x 7.1) = 141.79
        // MPa against 235: ratio 0.60338.
        [Fact]
        public void RunwayWebUnderTheWheel()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new WideFlangeSection(300, 7.1f, 10.7f, 150), MemberModels.Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(new Frame[] { beam }, new Frame[] { new SteelBeam(new Vector3d(0, 10000, 0), new Vector3d(6000, 10000, 0), null, null) });
            macro.Rails[0] = new ZENTEZO.Structures.StructureGroups.Cranes.RectangleRails { B = 0.05f, H = 0.03f };
            var crane = macro.ElementList.GetAll<ZENTEZO.Structures.StructureGroups.Cranes.Crane>().First();
            crane.KrenkaldırmaYükü = 200000;
            crane.KrenkendiAğırlığı = 100000;
            structure.AddElements(macro);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 1, LoadDistance = 0.5f });

            var designer = MemberModels.Ec3Designed(structure, dead, out _).Beams.Single();
            Assert.Equal(0.60338, designer.Results.Max(r => r.PointResults[2].KrenWebStress.Safe), 4);
        }
    }

    public class AiscMemberDesignTests
    {
        // A simply supported beam 4 m long, an IPE 200 as its plates (h 200, b 100, tw 5.6, tf 8.5
        // mm; no roots) of S235, under D = 10 kN and L = 15 kN at midspan, designed by AISC LRFD
        // through the Calculator. The beam passes hold it by its diaphragm (Lb = 0), flanges
        // compact (bf / 2tf = 5.88 ≤ 0.38 √(E / Fy) = 11.36): Mn = Mp = Fy Zx, Zx = 100 × 8.5 ×
        // 191.5 + 5.6 × 183² / 4 = 209659.6 mm³, φb Mn = 0.9 × 235 × 209659.6 = 44.343 kNm (F2.1);
        // 1.2D + 1.6L = 36 kN gives Mu = 36 × 4 / 4 = 36 kNm: ratio 0.8119.
        [Fact]
        public void BracedBeamRatioIsItsPlasticMoment()
        {
            var structure = MemberModels.SimpleBeam(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 10, 15, out var dead, out var live, out var ultimate);

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));
            var designer = code.Beams.Single();
            Assert.Equal(0.8119, designer.SafeFactor, 3);
            designer.GetBad_BendingResult(out var governing);
            Assert.Same(ultimate, governing);
        }

        // A simply supported girder 20 m long, welded I 800 x 200 (tw 4, tf 12 mm) of S235, held
        // by its diaphragm, under D = 20 kN and L = 22.5 kN at midspan, AISC LRFD: its web hc / tw
        // = 776 / 4 = 194 > 5.70 √(E / Fy) = 170.39 is slender (F5): aw = 776 x 4 / (200 x 12) =
        // 1.2933, Rpg = 1 - aw / (1200 + 300 aw) (194 - 170.39) = 0.98077; Sx = 900.953e6 / 400 =
        // 2.25238e6 mm³, φ Mn = 0.9 x 0.98077 x 235 x Sx = 467.22 kNm; 1.2D + 1.6L = 60 kN,
        // Mu = 60 x 20 / 4 = 300 kNm: ratio 0.64210 (shear 30 kN against φ Vn = 77.7 kN).
        [Fact]
        public void SlenderWebGirderRatioIsItsReducedMoment()
        {
            var structure = MemberModels.SimpleBeam(20000, new WideFlangeSection(800, 4, 12, 200), 20, 22.5f, out var dead, out var live, out _);

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));
            Assert.Equal(0.64210, code.Beams.Single().SafeFactor, 4);
        }

        // A simply supported girder 10 m long, welded I 600 x 200 (tw 4, tf 12 mm) of S235, held by
        // its diaphragm, under D = L = 40 kN at midspan, AISC LRFD: its web hc / tw = 576 / 4 =
        // 144 lies between λpw = 3.76 √(E / Fy) = 112.40 and λrw = 170.39, noncompact (F4):
        // Sx = 478.651e6 / 300 = 1.595505e6 mm³, Zx = 1.742976e6 mm³, Mp / Myc = Zx / Sx =
        // 1.09243, Rpc = 1.09243 - 0.09243 (144 - 112.40) / (170.39 - 112.40) = 1.04206 (F4-9b),
        // φ Mn = 0.9 x 1.04206 x 235 x Sx = 351.644 kNm (F4-1); Mu = 112 x 10 / 4 = 280 kNm:
        // ratio 0.79626.
        [Fact]
        public void NoncompactWebGirderRatioIsItsPlastifiedMoment()
        {
            var structure = MemberModels.SimpleBeam(10000, new WideFlangeSection(600, 4, 12, 200), 40, 40, out var dead, out var live, out _);

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));
            Assert.Equal(0.79626, code.Beams.Single().SafeFactor, 4);
        }

        // A pinned column 2 m high, welded I 400 x 200 (tw 4, tf 12 mm, no roots) of S235, under
        // D = 500 kN at its head, designed by AISC LRFD: A = 6304 mm², iz = 50.382 mm, Lc / r =
        // 39.696, Fe = π² E / 39.696² = 1315.28 MPa, Fcr = 0.658^(235 / Fe) 235 = 218.067 MPa (E3).
        // The web h / tw = 376 / 4 = 94 > 1.49 √(E / Fy) √(Fy / Fcr) = 46.24 is slender (E7):
        // Fel = (1.31 x 44.54 / 94)² 235 = 90.548 MPa, be = 376 (1 - 0.18 √(Fel / Fcr)) √(Fel / Fcr)
        // = 214.185 mm, Ae = 6304 - (376 - 214.185) 4 = 5656.74 mm²; the flanges (8.33 < 16.74)
        // are not. φc Pn = 0.9 x 218.067 x 5656.74 = 1110.19 kN, 1.4D = 700 kN: ratio 0.63052.
        [Fact]
        public void SlenderWebColumnRatioIsItsEffectiveArea()
        {
            var structure = MemberModels.PinnedColumn(2000, new WideFlangeSection(400, 4, 12, 200), 500, "D", out var dead);
            var gravity = new LoadCombination("1.4D");
            gravity.AddLoadCases(dead, 1.4f);
            structure.LoadManager.AddLoadCombination(gravity);

            Assert.Equal(0.63052, MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g)).Frames.Single().SafeFactor, 4);
        }

        // A pinned column 4 m high, the same IPE 200 of S235, under D = 50 kN at its head, designed
        // by the Turkish GKT (allowable strength, Ωc = 1.67). Minor axis: iz = 22.8232 mm,
        // Lc / r = 175.26 > 4.71 √(E / Fy) = 140.8, so Fe = π² 210000 / 175.26² = 67.48 MPa and
        // Fcr = 0.877 Fe = 59.18 MPa (E3); Pn / Ωc = 59.18 × 2724.8 / 1.67 = 96.56 kN: ratio 0.5178.
        [Fact]
        public void GktColumnRatioIsItsElasticBuckling()
        {
            var structure = MemberModels.PinnedColumn(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 50, "D", out var dead);
            var service = new LoadCombination("D");
            service.AddLoadCases(dead, 1);
            var half = new LoadCombination("0.6D");
            half.AddLoadCases(dead, 0.6f);
            structure.LoadManager.AddLoadCombination(service, half);

            var code = MemberModels.DesignedBy(structure, (s, g) => new TsSteelGKT(s, g));

            Assert.Equal(0.5178, code.Frames.Single().SafeFactor, 3);
        }

        // A model in mm as the program builds it: a 6 m cantilever of the catalogue's IPE 300 (its
        // table values in mm: Iy = 8.3561e7 mm⁴, Av = 2568.17 mm²) of S235, fixed at its start,
        // under D = 10 kN at its tip. The analysis in N and m: the tip sinks PL³ / 3EI + PL / (G Av)
        // = 0.0410308 + 0.0002893 = 0.0413200 m (G = E / 2.6). AISC LRFD, held by its diaphragm,
        // on its outline (300 x 150, tw 7.1, tf 10.7, root fillets r1 = 15 drawn in 16 chords, so it
        // gives the table's A 5381 mm², Iy 83.56e6, Iz 6.038e6 mm⁴ within 0.03%): Zx = Wpl,y =
        // 628.4e3 mm³ (table); 1.4D gives Mu = 84 kNm against φ Mp = 0.9 x 235 x 628.4e3e-9 =
        // 132.907 kNm: ratio 0.63202 (the chords add 1 mm² of fillet, 0.02% of Zx: to 3 places).
        // Its shear, the row checked as its I (G2.1(a), h / tw = 39.2 within 2.24 √(E / Fy)): Vu =
        // 14 kN over φv Vn = 1.0 x 0.6 x 235 x 300 x 7.1 = 300.33 kN: 0.0466.
        // The same IPE 300 framing into a catalogue HEA 200 column (4 m, fixed at its foot) at z
        // 3000, freed in bending there and pinned 6 m on, under D = L = 30 kN typed 2000 from its
        // start: 1.2D + 1.6L = 84 kN, 56 kN at the column, Mu = 56 x 2 = 112 kNm under the load,
        // between the control points: 112 / 132.907 = 0.843. Started at the column's face (95, 0,
        // 3000), its link puts 56 x 0.095 = 5.32 kNm on the column's piece below 3000 (the one
        // above carries nothing): Pu / φc Pn = 56 / 838.38 (WindowDesignTests) = 0.0668 < 0.2, so
        // H1-1b: 0.0334 + 5.32 / 85.59 = 0.0956, φb Mn by F2-2 over its 4 m with Cb = 1 (the
        // frame passes ask no moment gradient). With 23 IPE 80 hangers from it every 100 from
        // x 3000 (46 node points) the load's place is still checked: 0.843. The IPE 300 standing
        // free 5 m, fixed at its foot, under L = 10 kN across its top: Mu = 1.6 x 10 x 5 = 80 kNm,
        // Cb = 1 (F1: its free end unbraced), Lb 5000 between Lp 1762 and Lr 5965, F2-2 Mn =
        // 147.70 - (147.70 - 91.66) x 3238 / 4203 = 104.53 kNm: 80 / 94.07 = 0.850.
        [Fact]
        public void DatabaseCantileverInMillimetres()
        {
            var structure = new Structure(false, true);
            var ipe = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe, MemberModels.Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });
            var gravity = new LoadCombination("1.4D");
            gravity.AddLoadCases(dead, 1.4f);
            structure.LoadManager.AddLoadCombination(gravity);

            var code = MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            Assert.Equal(-0.0413200, beam.EndNode.NodeFe.GetDisplacement(dead)[2], 6);
            Assert.Equal(0.63202, code.Beams.Single().SafeFactor, 3);
            Assert.Equal(0.0466, code.Beams.Single().GetSafeFactor(SteelFrameInfoType.Shear), 4);

            AiscLrdfDesigner Framed(float start, int hangers = 0)
            {
                var model = new Structure(false, true);
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "HEA200"), MemberModels.Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
                var b1 = new SteelBeam(new Vector3d(start, 0, 3000), new Vector3d(start + 6000, 0, 3000), ipe, MemberModels.Steel()) { Start_Release = new FrameEndRelease { R2 = 0, R3 = 0 }, End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
                model.AddElements(new StructureBaseElement[] { column, b1 });
                for (int i = 0; i < hangers; i++)
                    model.AddElements(new SteelBeam(new Vector3d(3000 + 100 * i, 0, 3000), new Vector3d(3000 + 100 * i, 0, 2500), ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE80"), MemberModels.Steel()));
                model.LoadManager.Add(new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false }, new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false });
                foreach (var loadcase in ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(model))
                    ZENTEZO.Editor.StructuralDesignJobs.AddPointLoad(model, new object[] { loadcase, b1 }, 30, 2000);
                return MemberModels.DesignedBy(model, (s, g) => new AiscLrdfDesigner(s, g));
            }
            Assert.Equal(0.843, Framed(0).Beams.Single().SafeFactor, 3);
            Assert.Equal(0.843, Framed(0, 23).Beams.First().SafeFactor, 3);
            Assert.Equal(0.09555, Framed(95).Frames.Single().SafeFactor, 5);

            var free = new Structure(false, true);
            var post = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 5000), ipe, MemberModels.Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            free.AddElements(post);
            free.LoadManager.Add(new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false }, new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false });
            ZENTEZO.Editor.StructuralDesignJobs.AddJointLoad(free, new object[] { ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(free)[1], post }, 10, 0, 0, 0, 0, 0);
            Assert.Equal(0.850, MemberModels.DesignedBy(free, (s, g) => new AiscLrdfDesigner(s, g)).Frames.Single().SafeFactor, 3);
        }
    }

    /// <summary>
    /// The one-member models of the member design tests, of S235: a pinned column loaded at its
    /// head and a simply supported beam loaded at midspan; and their analysis and design.
    /// </summary>
    public class DeflectionTests
    {
        // A simply supported beam 6 m long, I 300 x 150 (tw 7.1, tf 10.7 mm, no roots: I =
        // (b h³ - (b - tw)(h - 2 tf)³) / 12 = 79.9899e-6 m⁴), E = 210000 MPa, under G = 10 kN and
        // Q = 20 kN at midspan: P L³ / (48 E I) = 5.3578 mm under Q (L / 250 = 24 mm: 0.22324)
        // and 8.0367 mm under G + Q (0.33486).
        [Fact]
        public void SimpleBeamDeflectsPL3Over48EI()
        {
            var structure = MemberModels.SimpleBeam(6000, new WideFlangeSection(300, 7.1f, 10.7f, 150), 10, 20, out var dead, out var live, out _);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead, live }, out _);

            var results = new Designer.Deflection.DeflectionControl(new Ec3Designer(structure, new CodeGroup())).Calculate();

            Assert.Equal(2, results.Count);
            Assert.False(results[0].iskonsol);
            Assert.Equal(0.0053578, results[0].MaxDeflection, 6);
            Assert.Equal(0.22324, results[0].Safe, 4);
            Assert.Equal(0.0080367, results[1].MaxDeflection, 6);
            Assert.Equal(0.33486, results[1].Safe, 4);
        }
    }

    static class MemberModels
    {
        internal static FrameSteelMaterial Steel() => new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };

        internal static Structure PinnedColumn(float height, WideFlangeSection section, float load, string casename, out LoadCaseStatic dead)
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, height), section, Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, false, false, true),
                End_Restrain = new NodeRestraint(true, true, false, false, false, false),
            };
            structure.AddElements(column);
            dead = new LoadCaseStatic(casename) { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = load, LoadDistance = 1 });
            return structure;
        }

        /// <summary>
        /// A one-bay frame of two 3 m storeys, 6 m wide, on a tie beam, fixed at its base, with
        /// 100 kN of D at the middle of each storey beam.
        /// </summary>
        internal static Structure TwoStoreyFrame(out LoadCaseStatic dead)
        {
            var structure = new Structure(false, true);
            var section = new WideFlangeSection(300, 7, 11, 150);
            dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            structure.AddElements(new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), section, Steel()));
            for (int storey = 0; storey < 2; storey++)
            {
                foreach (var x in new[] { 0, 6000 })
                {
                    var column = new SteelColumn(new Vector3d(x, 0, 3000 * storey), new Vector3d(x, 0, 3000 * storey + 3000), section, Steel());
                    if (storey == 0)
                        column.Start_Restrain = new NodeRestraint(true, true, true, true, true, true);
                    structure.AddElements(column);
                }
                var beam = new SteelBeam(new Vector3d(0, 0, 3000 * storey + 3000), new Vector3d(6000, 0, 3000 * storey + 3000), section, Steel());
                structure.AddElements(beam);
                beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 0.5f });
            }
            return structure;
        }

        /// <summary>
        /// The beam with D and L at midspan and the combinations 1.4D and 1.2D+1.6L.
        /// </summary>
        internal static Structure SimpleBeam(float span, WideFlangeSection section, float deadload, float liveload, out LoadCaseStatic dead, out LoadCaseStatic live, out LoadCombination ultimate)
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(span, 0, 0), section, Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = deadload, LoadDistance = 0.5f });
            beam.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = liveload, LoadDistance = 0.5f });
            var gravity = new LoadCombination("1.4D");
            gravity.AddLoadCases(dead, 1.4f);
            ultimate = new LoadCombination("1.2D+1.6L");
            ultimate.AddLoadCases(dead, 1.2f);
            ultimate.AddLoadCases(live, 1.6f);
            structure.LoadManager.AddLoadCombination(gravity, ultimate);
            return structure;
        }

        /// <summary>
        /// The model designed by the code as the window's design does (StructuralDesignJobs.Design:
        /// the static cases solved, the code's combinations added, the Calculator with its
        /// connections).
        /// </summary>
        internal static T DesignedBy<T>(Structure structure, System.Func<Structure, CodeGroup, T> create) where T : SteelCodeBase => (T)ZENTEZO.Editor.StructuralDesignJobs.Design(structure, create, new TsEarthquakeInfoEc8());

        /// <summary>
        /// The model under 1.35G and G, solved and designed by EC3.
        /// </summary>
        internal static Ec3Designer Ec3Designed(Structure structure, LoadCaseStatic dead, out LoadCombination ultimate)
        {
            ultimate = new LoadCombination("1.35G");
            ultimate.AddLoadCases(dead, 1.35f);
            var service = new LoadCombination("G");
            service.AddLoadCases(dead, 1);
            structure.LoadManager.AddLoadCombination(ultimate, service);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead }, out _);
            var group = new CodeGroup();
            var code = new Ec3Designer(structure, group);
            group.SteelCode = code;
            group.EartQuakeCode = new Ec8_1(structure, group, new TsEarthquakeInfoEc8());
            new Calculator(false).CalculateSteel(structure, code);
            return code;
        }
    }

    public class BoltGroupDesignTests
    {
        // Six M20 8.8 bolts (2 x 3: 80 apart across, 70 apart along) under 60 kN along the rows,
        // 150 mm off the group's centre (M = 9 kN·m), thread in the shear plane, EC3 elastic
        // method: Σr² = 6 x 40² + 4 x 70² = 29200 mm²; a corner bolt takes 60000 / 6 = 10000 N
        // along and 9e6 x 40 / 29200 = 12328.8 N more, 9e6 x 70 / 29200 = 21575.3 N across:
        // √(22328.8² + 21575.3²) = 31049.5 N. Fv,Rd = 0.6 x 800 x As / 1.25 with
        // As = π/4 (20 - 0.9382 x 2.5)² = 244.79 mm²: 94000.9 N, ratio 0.3303.
        [Fact]
        public void MostStressedBoltOfAnEccentricallyLoadedGroup()
        {
            var bolts = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate { N1 = 2, N2 = 3, Distances1 = [80], Distances2 = [70], BoltDiameter = 20, IsThreadinPlate = true };
            var designer = new Designer.Steel.Connections.Bolts.BoltDesigner(bolts);

            designer.Calculate(new LoadCombination("1.35G"), [0, 60000, 0, 0, 0, 9000]);

            var result = Assert.Single(designer.Results);
            Assert.Equal(31049.5, result.Shear, 0.5);
            Assert.Equal(94000.9, result.Rnv, 0.5);
            Assert.Equal(0.3303, result.Safe, 1e-4);
            Assert.True(designer.IsYeterli);
        }

        // Four M20 8.8 bolts (2 x 2: 80 apart across, 70 along) under 100 kN pulling, 2 kN·m about
        // the axis across (M1) and 40 kN of shear, thread in the shear plane, EC3: the most
        // pulled bolt takes 100000 / 4 + 2e6 x 35 / (4 x 35²) = 39285.7 N against
        // Ft,Rd = 0.9 x 800 x 244.794 / 1.25 = 141001.3 N (0.27862), each bolt 10000 N of shear
        // against 94000.9 N (0.10638): 0.10638 + 0.27862 / 1.4 = 0.30539 (Table 3.4).
        [Fact]
        public void PulledBoltsCombineTensionAndShear()
        {
            var bolts = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate { N1 = 2, N2 = 2, Distances1 = [80], Distances2 = [70], BoltDiameter = 20, IsThreadinPlate = true };
            var designer = new Designer.Steel.Connections.Bolts.BoltDesigner(bolts);

            designer.Calculate(new LoadCombination("1.35G"), [0, 40000, 100000, 2000, 0, 0]);

            var result = Assert.Single(designer.Results);
            Assert.Equal(39285.7, result.Tension, 0.5);
            Assert.Equal(141001.3, result.Rnt, 0.5);
            Assert.Equal(0.30539, result.Safe, 4);
        }

        // Two lapped S235 plates 100 x 200 x 10 (fu 360) joined by two M20 8.8 bolts laid on the
        // first (across the middle, 33 mm = 1.5 d0 from the ends along the 200 mm side: 134 apart),
        // under 100 kN along the bolts' line, thread in the shear plane, EC3: each bolt takes
        // 50000 N. Bearing (Table 3.4, d0 = 22): either bolt is an end bolt one way, αd = 33 / 66 =
        // 0.5 (< fub / fu = 2.22); e2 = 50, k1 = min(2.8 x 50 / 22 - 1.7, 2.5) = 2.5:
        // Fb,Rd = 2.5 x 0.5 x 360 x 20 x 10 / 1.25 = 72000 N, ratio 0.69444, above the bolts'
        // shear 50000 / 94000.9 = 0.53191. Block shear (3.10.2), one bolt line: sheared along it
        // from the far bolt to the end (167 - 1.5 x 22 = 134 net), pulled across to the side
        // (50 - 11 = 39): 360 x 390 / 1.25 + 235 x 1340 / √3 = 294127.6 N.
        [Fact]
        public void BoltsNearThePlateEndBearOnIt()
        {
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate(double z)
            {
                var p = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate { Position = new Vector3d(0, 0, z), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 1, 0), Normal = new Vector3d(0, 0, 1), Thickness = 10, PlateMaterial = steel };
                p.SetPlatePoints(new Vector2d(0, 0), new Vector2d(100, 0), new Vector2d(100, 200), new Vector2d(0, 200));
                return p;
            }
            var bolts = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate(plate(0), plate(10)) { N1 = 1, N2 = 2, IsThreadinPlate = true };
            bolts.Update();
            var designer = new Designer.Steel.Connections.Bolts.BoltDesigner(bolts);

            designer.Calculate(new LoadCombination("1.35G"), [0, 100000, 0, 0, 0, 0]);

            var result = Assert.Single(designer.Results);
            Assert.Equal(0.53191, result.Safe_v, 4);
            Assert.Equal(72000, result.Rnv_ezilme, 1);
            Assert.Equal(294127.6, result.BlockShear, 0.5);
            Assert.Equal(0.69444, result.Safe, 4);
        }
        // A 100 x 200 x 10 S235 plate lapped on the web of an S235 beam (I 240 x 120, tw 6.2,
        // tf 9.8) at its end, the plate's two M20 8.8 bolts (thread in the shear plane, d0 22)
        // 50 mm from the beam's end and 67 mm above and below its axis, under 60 kN along the
        // beam, EC3: each bolt takes 30000 N (0.31915 of 94000.9). The web bears it toward the
        // end: αd = 50 / 66, k1 = 2.5 (the flanges leave it no edge across), Fb,Rd = 2.5 x
        // 0.75758 x 360 x 20 x 6.2 / 1.25 = 67636.4 N (the plate, 10 mm, 109090.9 N): 0.44355.
        // The web's block to the end (3.10.2): 360 x (134 - 22) 6.2 / 1.25 + 235 x 2 (50 - 11)
        // 6.2 / √3 = 265600.9 N.
        [Fact]
        public void BoltsNearAMemberEndBearOnItsWeb()
        {
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(1000, 0, 0), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var plate = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate { Position = new Vector3d(0, 8.1, 0), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 0, 1), Normal = new Vector3d(0, 1, 0), Thickness = 10, PlateMaterial = steel };
            plate.SetPlatePoints(new Vector2d(0, -100), new Vector2d(100, -100), new Vector2d(100, 100), new Vector2d(0, 100));
            plate.Frames.Add(beam);
            var bolts = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate(plate) { N1 = 1, N2 = 2, IsThreadinPlate = true };
            bolts.Update();
            var designer = new Designer.Steel.Connections.Bolts.BoltDesigner(bolts);

            designer.Calculate(new LoadCombination("1.35G"), [60000, 0, 0, 0, 0, 0]);

            var result = Assert.Single(designer.Results);
            Assert.Equal(0.3191, result.Safe_v, 4);
            Assert.Equal(67636.4, result.Rnv_ezilme, 0);
            Assert.Equal(265600.9, result.BlockShear, 0);
            Assert.Equal(0.4435, result.Safe, 4);
        }
    }


    public class ConnectionDesignTests
    {
        // A portal frame in mm (HEA200 columns 3 m, fixed feet; IPE240 beam 6 m hinged at both
        // ends, so its ends carry no moment and, the load being symmetric, no axial force) under
        // D = 50 kN and L = 50 kN at midspan, its beam on the left column by an end plate with four
        // M20 8.8 bolts, designed by AISC LRFD under its six combinations (1.4D, 1.2D + 1.6L, 1.2D
        // ± E + L, 0.9D ± E; no E case here): by symmetry each end of the beam takes half the load,
        // 1.2D + 1.6L = 140 kN gives 70 kN, 17.5 kN a bolt; threads out of the shear plane,
        // φ Fnv Ab = 0.75 x 0.563 x 800 x π 20² / 4 = 106123.0 N (J3.6): ratio 0.16490. The plate,
        // of the beam's steel, governs by the top bolts' tear-out, 0.19429 (as on a column face).
        [Fact]
        public void EndPlateBoltsTakeHalfTheBeamLoad()
        {
            var endplate = EndPlatePortal(0, out var structure, out _);

            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            var report = Assert.IsType<Designer.Steel.Connections.Bolts.BoltDesigner>(endplate.Elements.Single(e => e.Connector == endplate.BoltEndPlate).DesignReport);
            Assert.Equal(6, report.Results.Count);
            Assert.Equal(17500, report.Results.Max(r => r.Shear), 0);
            Assert.Equal(0.16490, report.Results.Max(r => r.Safe_v), 4);
            Assert.Equal(0.19429, endplate.DesignResult.SafeFactor, 4);
            Assert.True(endplate.DesignResult.IsYeterli);
        }

        // The same frame with its beam between the columns' faces (95 mm off their axes), so the
        // analysis joins each end to its column by a link, and the end plate (280 x 120 x 20, its
        // four bolts 60 apart across and 230.2 along, d0 = 22) of S235: the link brings the 70 kN
        // to the bolts, 17500 N a bolt. The top bolts stand 140 - 115.1 = 24.9 mm from the plate's
        // top edge: tear-out φ 1.2 lc t Fu = 0.75 x 1.2 x (24.9 - 11) x 20 x 360 = 90072 N (J3.10),
        // ratio 0.19429. The plate under 70 kN along its length (J4.1, J4.2): pulled across two
        // holes, Ag = 2400, An = (120 - 44) 20 = 1520 mm², min(0.9 x 235 Ag, 0.75 x 360 An) =
        // 410400 N (0.17057); sheared along two holes, Agv = 5600, Anv = 4720 mm²,
        // min(0.6 x 235 Agv, 0.75 x 0.6 x 360 Anv) = 764640 N.
        // A column standing to 3100 with that beam from its axis at 3000 (its far end held by a
        // pin), joined by the welded end plate from the chooser (ConnectionColumnToBeam3): the
        // column's top, within the beam's depth, is linked to the node the two share, and the
        // plate's weld on the column's face (x 95, up to its top: 240 + 240 + 120 at 20, A =
        // 12000 mm², centroid at 2956, I = 73.728e6 mm⁴) takes the beam's own end forces, V =
        // 70 kN, M = 70 x 0.095 = 6.65 kNm: √((6.65e6 x 143 / I)² + (70000 / A)²) = 14.156
        // N/mm² over 162: 0.0874.
        [Fact]
        public void EndPlateOnAColumnFaceTakesTheLinkForces()
        {
            var endplate = EndPlatePortal(95, out var structure, out var steel);
            endplate.EndPlate.PlateMaterial = steel;

            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            Assert.Equal(2, structure.LastFEyapı.GetElementsAll().OfType<LinkFE>().Count());
            var report = Assert.IsType<Designer.Steel.Connections.Bolts.BoltDesigner>(endplate.Elements.Single(e => e.Connector == endplate.BoltEndPlate).DesignReport);
            Assert.Equal(17500, report.Results.Max(r => r.Shear), 0);
            Assert.Equal(90072, report.Results.Last().Rnv_kırılma, 0);
            Assert.Equal(0.19429, report.SafeFactor, 4);
            var plate = Assert.Single(endplate.PartReports.OfType<Designer.Steel.Connections.Parts.PlateDesigner>());
            Assert.Same(endplate.EndPlate, plate.Plate);
            Assert.Equal(410400, plate.Results.Last().Rt, 0);
            Assert.Equal(764640, plate.Results.Last().Rv, 0);
            Assert.Equal(0.17057, plate.SafeFactor, 4);
            Assert.Equal(0.19429, endplate.DesignResult.SafeFactor, 4);

            structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3100), new WideFlangeSection(190, 6.5f, 10, 200), steel) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel)
            {
                Start_Release = new FrameEndRelease { R2 = 0, R3 = 0 },
                End_Release = new FrameEndRelease { R2 = 0, R3 = 0 },
                End_Restrain = new NodeRestraint(true, true, true, false, false, false),
            };
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            foreach (var loadcase in new[] { dead, live })
                beam.AddLoad(new TekilLoadsFrame(loadcase, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 0.5f });
            var welded = ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam3), structure, new StructureElement[] { column, beam });
            structure.AddElements(welded);
            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));
            Assert.Equal(0.0874, Assert.IsType<Designer.Steel.Connections.Welds.WeldDesigner>(welded.Elements.Single(e => e.Connector is ZENTEZO.Structures.Connections.Connectors.Welds.Weld w && w.MainPart == column).DesignReport).SafeFactor, 4);
        }

        // The end plate of that frame (280 x 120 x 20, S235, bolts 60 apart across and 230.2
        // along, d0 = 22): of the blocks its group may tear out along and across it, either way,
        // the weakest (EN 1993-1-8 3.10.2) is sheared along one bolt line from the far bolt to
        // the plate's end, 115.1 + 140 - 1.5 x 22 = 222.1 net, and pulled across from that line
        // to the far side, 30 + 60 - 1.5 x 22 = 57 net: Anv = 4442, Ant = 1140 mm²,
        // 360 x 1140 / 1.25 + 235 x 4442 / √3 = 930998.4 N.
        [Fact]
        public void EndPlateBlockShearIsItsWeakestTearOut()
        {
            var endplate = EndPlatePortal(95, out _, out var steel);
            endplate.EndPlate.PlateMaterial = steel;

            var blocks = Designer.Steel.Connections.Cuts.BlockShearFinder.CalculateBlockShear(endplate.EndPlate);

            Assert.Equal(12, blocks.Length);
            var weakest = blocks.OrderBy(b => b.Resistance(true, 1)).First();
            Assert.Equal(4442, weakest.Anv, 1);
            Assert.Equal(1140, weakest.Ant, 1);
            Assert.Equal(930998.4, weakest.Resistance(true, 1), tolerance: 1);
        }

        /// <summary>
        /// A portal frame in mm (HEA200-like columns 3 m, fixed feet; IPE240-like beam hinged at
        /// both ends, from face to face mm off the columns' axes) under D = 50 kN and L = 50 kN at
        /// midspan; its beam on the left column by an end plate.
        /// </summary>
        static ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 EndPlatePortal(double face, out Structure structure, out FrameSteelMaterial steel)
        {
            structure = new Structure(false, true);
            steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var fixedFoot = new NodeRestraint(true, true, true, true, true, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel) { Start_Restrain = fixedFoot };
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel) { Start_Restrain = fixedFoot };
            var beam = new SteelBeam(new Vector3d(face, 0, 3000), new Vector3d(6000 - face, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel)
            {
                Start_Release = new ZENTEZO.FiniteElements.FrameEndRelease { R2 = 0, R3 = 0 },
                End_Release = new ZENTEZO.FiniteElements.FrameEndRelease { R2 = 0, R3 = 0 },
            };
            structure.AddElements(new StructureBaseElement[] { column, column2, beam });
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 0.5f });
            beam.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 0.5f });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(endplate);
            return endplate;
        }

        // A cantilever in mm, IPE240-like (240 x 120, tw 6.2, tf 9.8, no roots) 2 m long from the
        // head of a fixed HEA200-like column, its end plate welded all round by 4 mm fillets, under
        // 1.4 x 10 kN at its tip (the LRFD combination that governs), AISC LRFD: the weld is the beam's outline (12 lines, 947.6 mm,
        // A = 3790.4 mm², Ix = 34.0959e6 mm⁴ about the horizontal axis) where the beam is cut at
        // its plate on the column's face (95 + 20 = 115 off the node), under V = 14 kN and
        // M = 14 x 1.885 = 26.39 kN·m in the weld's plane: at the outer flange lines
        // √((14000 / A)² + (26.39e6 x 120 / Ix)²) = 92.9526 N/mm² against φ 0.60 FEXX =
        // 0.75 x 0.6 x 360 = 162 (J2.4): ratio 0.57378.
        [Fact]
        public void CantileverEndPlateWeldTakesTheEndMoment()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(endplate);
            var element = endplate.Elements.Single(e => e.Connector is ZENTEZO.Structures.Connections.Connectors.Welds.Weld w && w.MainPart == beam);
            var weld = (ZENTEZO.Structures.Connections.Connectors.Welds.Weld)element.Connector;
            weld.FilletSizeValue = 4;
            weld.Setup();

            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            Assert.Equal(12, weld.WeldParts.Length);
            var report = Assert.IsType<Designer.Steel.Connections.Welds.WeldDesigner>(element.DesignReport);
            Assert.Equal(92.9526, report.Results.Max(r => r.MaxStress), 3);
            Assert.Equal(0.57378, report.SafeFactor, 4);
        }
    }

    public class WeldGroupDesignTests
    {
        // A plate 200 x 100 x 10 standing on a 10 mm S235 base plate (fu 360), welded along its
        // 200 mm foot by 5 mm fillets on both faces, under 60 kN along the weld, 100 kN pulling
        // off the base and 0.1 kN·m about the weld line, EC3 directional method: A = 2 x 200 x 5
        // = 2000 mm², lines at ±5 mm, Ix = 2000 x 5² = 50000 mm⁴; the more loaded line takes
        // n = 100000 / 2000 + 1e5 x 5 / 50000 = 60 and τ∥ = 60000 / 2000 = 30 N/mm²:
        // σ⊥ = τ⊥ = 60 / √2, √(σ⊥² + 3 (τ⊥² + τ∥²)) = √9900 = 99.499 N/mm² against
        // fu / (βw γM2) = 360 / (0.8 x 1.25) = 360: ratio 0.27639. Legs 5 √2 = 7.071 mm.
        [Fact]
        public void FilletsAtTheFootOfAStandingPlate()
        {
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var basePlate = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate { Position = new Vector3d(0, 0, 0), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 1, 0), Normal = new Vector3d(0, 0, 1), Thickness = 10, PlateMaterial = steel };
            basePlate.SetPlatePoints(new Vector2d(-150, -150), new Vector2d(150, -150), new Vector2d(150, 150), new Vector2d(-150, 150));
            var standing = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate { Position = new Vector3d(0, 0, 5), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 0, 1), Normal = new Vector3d(0, 1, 0), Thickness = 10, PlateMaterial = steel };
            standing.SetPlatePoints(new Vector2d(-100, 0), new Vector2d(100, 0), new Vector2d(100, 100), new Vector2d(-100, 100));
            var weld = new ZENTEZO.Structures.Connections.Connectors.Welds.Weld(basePlate, standing) { FilletSizeValue = 5 };

            weld.Setup();
            var designer = new Designer.Steel.Connections.Welds.WeldDesigner([weld], basePlate);
            designer.Calculate(new LoadCombination("1.35G"), [60000, 0, 100000, 100, 0, 0]);

            var part = Assert.Single(weld.WeldParts);
            Assert.Equal(7.071, part.W1, 3);
            var result = Assert.Single(designer.Results);
            Assert.Equal(99.499, result.MaxStress, 2);
            Assert.Equal(360, result.Rnw, 3);
            Assert.Equal(0.27639, result.Safe, 4);
        }
    }

    public class Ts500BeamDesignTests
    {
        // A simply supported concrete beam 6 m long, 300 x 500 mm, C25 (Ec = 3250 √25 + 14000),
        // bars' axis 50 mm from the face (d = 450 mm), S420 from the rebar database, under
        // G = 40 kN and Q = 27.5 kN at midspan: 1.4G + 1.6Q = 100 kN, Md = 100 x 6 / 4 = 150 kNm.
        // fcd = 16.667, fyd = 365.22 N/mm²; 0.85 fcd b = 4.25e6 N/m, a = 0.45 - √(0.45² - 2 x
        // 150000 / 4.25e6) = 0.086803 m, As = 4.25e6 a / fyd = 1010.1 mm² (> 0.8 fctd / fyd b d =
        // 345 mm²); ρb = 0.85 x 0.85 x fcd / fyd x 0.003 / (0.003 + fyd / Es) = 0.020496, ρmax =
        // 0.85 ρb = 0.017422: As,max = 2351.9 mm², ratio 0.4295.
        [Fact]
        public void MidspanBottomBarsOfASimplySupportedBeam()
        {
            var structure = new Structure(false, true);
            var concrete = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
            var beam = new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new RectangleSection(300, 500), concrete)
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            beam.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(beam) { PasPayı = 50 };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 40, LoadDistance = 0.5f });
            beam.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 27.5, LoadDistance = 0.5f });
            var ultimate = new LoadCombination("1.4G+1.6Q");
            ultimate.AddLoadCases(dead, 1.4f);
            ultimate.AddLoadCases(live, 1.6f);
            structure.LoadManager.AddLoadCombination(ultimate);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead, live }, out _);
            var code = new TsConcrete(structure, new CodeGroup());

            code.RunDesign();

            var governing = beam.Informations.OfType<ConcreteBeamResultTs>().OrderBy(r => r.RequiredAsBottom).Last();
            Assert.Equal(150000, governing.MdBottom, 1);
            Assert.Equal(1010.1, governing.RequiredAsBottom * 1e6, 0.1);
            Assert.Equal(0, governing.RequiredAsTop);
            Assert.Equal(0.4295, governing.PureCapacityRatio, 1e-4);
        }

        // A concrete column 400 x 400 mm, 3 m, C25, S420, under G = 1500 kN and Q = 562.5 kN at
        // its head: Nd = 1.4G + 1.6Q = 3000 kN, no moment. TS 500: Md = Nd (15 + 0.03 x 400 mm)
        // = 81 kNm about each axis; lk / i = 3 / 0.12 = 25 > 34 - 12 = 22, so magnified: Rm =
        // 2100 / 3000 = 0.7, EI0 = 30250 MPa x 400⁴ / 12 = 64533 kNm², Nk = π² 0.4 EI0 / 1.7 /
        // 3² = 16651 kN, β = 1 / (1 - 1.3 x 3000 / 16651) = 1.30585, Md = 105.77 kNm. Both
        // hold at c = 432.4 mm (a = 0.85 c = 367.5 mm, block 0.85 fcd b a = 2082.7 kN, far bars at
        // 600 (c - 350) / c = 114.3 MPa, near ones at fyd = 365.2): Nd = 2082.7 + As/2 (365.2 +
        // 114.3) kN, Md = 2082.7 (0.4 - 0.3675) / 2 + As/2 (365.2 - 114.3) 0.15 kNm, As =
        // 3825.3 mm², ratio 3825.3 / (4 % Ac = 6400 mm²) = 0.5977.
        [Fact]
        public void AxiallyLoadedColumnBars()
        {
            var structure = new Structure(false, true);
            var concrete = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), concrete)
            {
                Start_Restrain = new NodeRestraint(true, true, true, false, false, true),
                End_Restrain = new NodeRestraint(true, true, false, false, false, false),
            };
            column.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ColumnConcreteInfo(column) { PasPayı = 50 };
            structure.AddElements(column);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 1500, LoadDistance = 1 });
            column.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 562.5, LoadDistance = 1 });
            var ultimate = new LoadCombination("1.4G+1.6Q");
            ultimate.AddLoadCases(dead, 1.4f);
            ultimate.AddLoadCases(live, 1.6f);
            structure.LoadManager.AddLoadCombination(ultimate);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead, live }, out _);

            new TsConcrete(structure, new CodeGroup()).RunDesign();

            var result = Assert.Single(column.Informations.OfType<ConcreteColumnResultTs>());
            Assert.Equal(3825.3, result.RequiredAs * 1e6, 0.5);
            Assert.Equal(0.5977, result.CapacityRatio, 1e-4);
        }

        // A concrete cantilever column 400 x 400 mm, 3 m, C25, S420, cover 50, under G = 2000 kN
        // and E = 40 kN along X at its head, G + E: its storey (itself) sways along X, drift Δ ≈
        // 40000 x 3³ / (3 x 64533 kNm²) = 5.6 mm, ϕ = 2000 x 0.0056 / (40 x 3) = 0.093 > 0.05 (7.6.2),
        // so lk / i = 3 / 0.12 = 25 > 22 is slender (braced it would not be: 25 ≤ 34 - 12 x 0):
        // Rm = 1, ΣNk = π² 0.4 x 64533 / 2 / 3² = 14153.7 kN, βs = 1 / (1 - 1.3 x 2000 / 14153.7) =
        // 1.22504, Md = 1.22504 x 120 = 147.00 kNm (7.6.3). It holds at c = 342.1 mm (a = 290.8 mm,
        // block 1647.9 kN, near bars at fyd, far ones at -13.9 MPa): As = 2005.4 mm², ratio 0.3133.
        [Fact]
        public void SwayingColumnIsMagnifiedByItsStoreysBetaS()
        {
            var column = Ts500Column(new RectangleSection(400, 400), new NodeRestraint(true, true, true, true, true, true), new NodeRestraint(false, false, false, false, false, false), 2000, 0, out var structure, out var dead, out _);
            var quake = new LoadCaseStatic("E") { CaseType = LoadCaseType.Quake, ExternalCase = false };
            structure.LoadManager.Add(quake);
            column.AddLoad(new TekilLoadsFrame(quake, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 40, LoadDistance = 1 });
            var seismic = new LoadCombination("G+E");
            seismic.AddLoadCases(dead, 1);
            seismic.AddLoadCases(quake, 1);
            structure.LoadManager.AddLoadCombination(seismic);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead, quake }, out _);

            new TsConcrete(structure, new CodeGroup()).RunDesign();

            var result = Assert.Single(column.Informations.OfType<ConcreteColumnResultTs>());
            Assert.Equal(2005.4, result.RequiredAs * 1e6, 0.5);
        }

        // A circular concrete column Ø500 mm, pinned, 3 m, C25, S420, cover 50, under G = 1500 kN
        // and Q = 562.5 kN, Nd = 3000 kN: six bars evenly round it (7.4.1) under the resultant of
        // Nd (15 + 0.03 x 500 mm) = 90 kNm about each axis, magnified: i = 0.25 D, lk / i = 24 > 22,
        // Rm = 0.7, Ic = π 0.5⁴ / 64, Nk = π² 0.4 Ec Ic / 1.7 / 3² = 23946.6 kN, β = 1 / (1 - 1.3 x
        // 3000 / 23946.6) = 1.19455, Md = √2 x 1.19455 x 90 = 152.04 kNm; the circle's compressed
        // segment and the bars give As = 3237.3 mm² (c = 449.5 mm), ratio 3237.3 / (4 % x 196349.5) = 0.4122.
        [Fact]
        public void CircularColumnTakesTheResultantMoment()
        {
            var column = Ts500Column(new CircleSection(250), new NodeRestraint(true, true, true, false, false, true), new NodeRestraint(true, true, false, false, false, false), 1500, 562.5f, out var structure, out var dead, out var live);
            var ultimate = new LoadCombination("1.4G+1.6Q");
            ultimate.AddLoadCases(dead, 1.4f);
            ultimate.AddLoadCases(live, 1.6f);
            structure.LoadManager.AddLoadCombination(ultimate);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { dead, live }, out _);

            new TsConcrete(structure, new CodeGroup()).RunDesign();

            var result = Assert.Single(column.Informations.OfType<ConcreteColumnResultTs>());
            Assert.Equal(3237.3, result.RequiredAs * 1e6, 0.5);
            Assert.Equal(0.4122, result.CapacityRatio, 1e-4);
        }

        /// <summary>
        /// A 3 m C25 column of the section (cover 50) with its foot and head restraints, G and Q
        /// (kN) at its head.
        /// </summary>
        static ConcreteColumn Ts500Column(SectionDesigner.GeometricSection section, NodeRestraint foot, NodeRestraint head, float g, float q, out Structure structure, out LoadCaseStatic dead, out LoadCaseStatic live)
        {
            structure = new Structure(false, true);
            var concrete = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), section, concrete) { Start_Restrain = foot, End_Restrain = head };
            column.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ColumnConcreteInfo(column) { PasPayı = 50 };
            structure.AddElements(column);
            dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = g, LoadDistance = 1 });
            if (q != 0)
                column.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = q, LoadDistance = 1 });
            return column;
        }
    }

    public class CastellatedBeamTests
    {
        // A castellated beam cut from a 300 x 150 I (tw 7.1, tf 10.7 mm, S235) with hexagonal
        // openings b = 100, c = 120 mm: H = 60 + √(100² - 60²) = 140, depth 440, openings 280
        // high, tees 80 deep (A = 1605 + 69.3 x 7.1 = 2097.03 mm², centroid 14.7353 mm from the
        // flange face), lever arm 440 - 2 x 14.7353 = 410.529 mm, step √3 x 100 + 120 = 293.205.
        // Simply supported over 6 m under G = 100 kN at midspan, EC3 under 1.35G: V = 67.5 kN,
        // the web post takes 67.5 x 293.205 / 410.529 = 48.209 kN over its 120 x 7.1 mm at
        // 235 / √3: 115.597 kN, ratio 0.41705.
        // By AISC LRFD under 1.4D: V = 70 kN, the post takes 70 x 293.205 /
        // 410.529 = 49.995 kN against φ 0.6 Fy w tw = 0.9 x 0.6 x 235 x 120 x 7.1 = 108.119 kN.
        [Theory]
        [InlineData(false, 48209.3, 115597.1)]
        [InlineData(true, 49994.8, 108118.8)]
        public void WebPostTakesTheShearOfOneStepOverTheLeverArm(bool aisc, double vu, double vn)
        {
            var structure = new Structure(false, true);
            var section = new CastellatedSectionHexagonal(new WideFlangeSection(300, 7.1f, 10.7f, 150)) { b = 100, c = 120 };
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), section, MemberModels.Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 100, LoadDistance = 0.5f });

            if (aisc)
            {
                var ultimate = new LoadCombination("1.4D");
                ultimate.AddLoadCases(dead, 1.4f);
                structure.LoadManager.AddLoadCombination(ultimate);
            }
            var designer = (aisc ? (SteelCodeBase)MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g)) : MemberModels.Ec3Designed(structure, dead, out _)).Beams.Single();
            var shear = designer.GetBad_Petek_Horizontal_Shear(out _);
            Assert.True(designer.IsContainPetekInfo());
            Assert.Equal(vu, shear.Vu, 0);
            Assert.Equal(vn, shear.Vn, 0);
            Assert.Equal(vu / vn, shear.Safe, 4);
        }

        // The same cut (b = 100, c = 120, H = 140): each opening is 280 high with its flats c at
        // the tees and its corners at mid-depth half the step less the post apart, √3 x 100 / 2 =
        // 86.6025 from its centre.
        [Fact]
        public void HexagonalOpeningHasItsFlatsAtTheTeesAndItsCornersAtMidDepth()
        {
            var section = new CastellatedSectionHexagonal(new WideFlangeSection(300, 7.1f, 10.7f, 150)) { b = 100, c = 120 };

            var corners = section.GetHolePointsFull().Select(p => (System.Math.Round(p.X, 4), System.Math.Round(p.Y, 4)));
            Assert.Equal(new[] { (86.6025, 0.0), (60.0, 140.0), (-60.0, 140.0), (-86.6025, 0.0), (-60.0, -140.0), (60.0, -140.0) }, corners);
        }
    }

    public class DesignMenuOrderTests
    {
        // Each code designs on its own combinations, whichever ran first: the braced beam above
        // (Zx = 209659.6 mm³, D = 10 and L = 15 kN at midspan over 4 m) by ASD after LRFD takes
        // Ma = 25 x 4 / 4 = 25 kNm over Mp / 1.67 = 29.503 kNm: 0.8474; by LRFD after both, 0.8119
        // as alone.
        [Fact]
        public void AiscCodesDesignOnTheirOwnCombinationsInEitherOrder()
        {
            var structure = MemberModels.SimpleBeam(4000, new WideFlangeSection(200, 5.6f, 8.5f, 100), 10, 15, out _, out _, out _);
            MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g));

            Assert.Equal(0.8474, MemberModels.DesignedBy(structure, (s, g) => new AiscAsdDesigner(s, g)).Beams.Single().SafeFactor, 3);
            Assert.Equal(0.8119, MemberModels.DesignedBy(structure, (s, g) => new AiscLrdfDesigner(s, g)).Beams.Single().SafeFactor, 3);
        }

        // EC3 strengthens a failing beam within its series: the catalogue's IPE 270 simply
        // supported over 6 m under D = 40 and L = 20 kN at midspan, MEd = (1.35 x 40 + 1.5 x 20)
        // x 6 / 4 = 126 kNm against Wpl fy / 1.35: IPE 270 (483997 mm³) 84.251 kNm, 1.4955; IPE
        // 300 (628356) 109.381, 1.1519; IPE 330 (804331) 140.013, 0.8999, where it stops.
        [Fact]
        public void Ec3StrengthensAFailingBeamWithinItsSeries()
        {
            var structure = MemberModels.SimpleBeam(6000, new WideFlangeSection(270, 6.6f, 10.2f, 135), 40, 20, out _, out _, out _);
            var beam = structure.Elements.OfType<SteelBeam>().Single();
            beam.Section = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<SectionDesigner.GeometricSection>("Flange", "IPE270");

            var code = MemberModels.DesignedBy(structure, (s, g) => new Ec3Designer(s, g));

            Assert.Equal("IPE330", beam.Section.SectionName);
            Assert.Equal(0.8999, code.Beams.Single().SafeFactor, 3);
        }
    }
}
