using System.IO;
using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Saving;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;

namespace Tests
{
    public class DesignSaverTests
    {
        // Design results saved for a block and opened again: the block gets the check back, with
        // its checked part and its present value.
        [Fact]
        public void BlockCheckOpensWithItsSavedValue()
        {
            var structure = new Structure(false, true);
            Structure.CurrentUIStructure = structure;
            var block = new BuildingBlock();
            structure.YapıBlocks.Add(block);
            var check = new AllDesignInfoContainer(new DesignResultPart());
            check.Present.Value = 0.85f;
            block.Designdata.Steelcontainers.Add(check);
            var dir = Path.Combine(Path.GetTempPath(), "designsaver");
            Directory.CreateDirectory(dir);

            new DesignSaver().Save(structure, dir, "model.design");
            new DesignSaver().Open(structure, dir, "model.design");

            Assert.Equal(2, block.Designdata.Steelcontainers.Count);
            Assert.Same(check.AspectData, block.Designdata.Steelcontainers[1].AspectData);
            Assert.Equal(0.85f, block.Designdata.Steelcontainers[1].Present.Value);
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
    }

    public class AiscLrfdTests
    {
        // The LRFD code's combinations after the analysis: 1.4D and 1.2D + 1.6L (ASCE 7-16,
        // 2.3.1), then 1.2D + E + L and 0.9D + E (2.3.6) with the vertical seismic type.
        [Fact]
        public void GravityCombinationsCarryTheLrfdFactors()
        {
            var dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead };
            var live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live };
            var model = new FeStructure(new AnalysisOption(), true) { LoadManager = new LoadManager() };
            model.LoadManager.Add(dead, live);
            var code = new AiscLrdfDesigner(new Structure(false, true), new CodeGroup());

            var combinations = code.CreateLoadsAfterAnalysis(new Solver(model)).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "1.4D", "1.2D+1.6L", "1.2D+E+L", "0.9D+E" }, combinations.Select(c => c.Name));
            Assert.Equal(new[] { 1.2f, 1.6f }, combinations[1].LoadCasesScales);
            Assert.Equal(new LoadCase[] { dead, live }, combinations[1].LoadCases);
            Assert.Equal(new[] { 0.9f }, combinations[3].LoadCasesScales);
        }
    }
}
