using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

namespace Tests
{
    /// <summary>
    /// The window's analysis items run one after another as a user runs them.
    /// </summary>
    public class UserPassAnalysisTests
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
                StructuralDesignJobs.Combinations(structure, new Ec3Designer(structure, group));

            Assert.Equal(new[] { "1.35G", "1.35G+1.5Q" }, structure.LoadManager.LoadCombinations.Select(c => c.Name));
        }
    }
}
