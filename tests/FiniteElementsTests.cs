using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.MKL;
using Xunit;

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
        public void ModalMassRatioSumsSquaredParticipationPerDirection()
        {
            // φ = [0.5, 0.5]: Mφ = [2.5, 5]; X gets (0.5·2.5)² = 1.5625, Y gets (0.5·5)² = 6.25.
            var mode = new ModalCaseResult { e_vectors = new[] { 0.5, 0.5 } };
            ModalCaseResult.CalculateMassRatio(null, new[] { mode }, 1, 1, 1, 2, XThenY, TwoDofMass());
            Assert.Equal(1.5625, mode.MassRatioX, 12);
            Assert.Equal(6.25, mode.MassRatioY, 12);
            Assert.Equal(0, mode.MassRatioZ);

            // The scale enters Mφ and the square again: scale 2 gives (0.5·5)²·2 = 12.5 and
            // (0.5·10)²·2 = 50, and a second run starts from zero again.
            ModalCaseResult.CalculateMassRatio(null, new[] { mode }, 1, 1, 1, 2, XThenY, TwoDofMass(), 2);
            Assert.Equal(12.5, mode.MassRatioX, 12);
            Assert.Equal(50, mode.MassRatioY, 12);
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
    }
}
