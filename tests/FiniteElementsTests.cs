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
