/*
 * Checks that EigenResult puts eigenvalues in order and moves each eigenvector with its value. A
 * set that is out of order gets reordered and flagged through LoopResult. A set whose magnitudes
 * already rise is left exactly as given, down to the very vector array.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Triangulaters;
using ZENTEZO.MKL.ExtendedEigenValues;
using Xunit;

namespace Tests {
    public class ZENTEZOTests {
        [Fact]
        public void EigenResult_SortsValuesWithTheirVectors() {
            var vectors = new[] { new[] { 3.0, 3.0 }, new[] { 1.0, 1.0 }, new[] { 2.0, 2.0 } };
            var result = new EigenResult(new[] { 30.0, 10.0, 20.0 }, vectors);

            // LoopResult is expected to be 1 here, where values had to move, and 0 in the next
            // fact, where nothing did.
            Assert.Equal(1, result.LoopResult);
            Assert.Equal(new[] { 10.0, 20.0, 30.0 }, result.EigenValues);
            Assert.Equal(new[] { 1.0, 1.0 }, result.EigenVectors[0]);
            Assert.Equal(new[] { 2.0, 2.0 }, result.EigenVectors[1]);
            Assert.Equal(new[] { 3.0, 3.0 }, result.EigenVectors[2]);
        }

        [Fact]
        public void EigenResult_KeepsOrderWhenMagnitudesAlreadyRise() {
            // |3| before |-5|: no earlier magnitude beats a later one, so nothing moves.
            var vectors = new[] { new[] { 1.0 }, new[] { 2.0 } };
            var result = new EigenResult(new[] { 3.0, -5.0 }, vectors);

            Assert.Equal(0, result.LoopResult);
            Assert.Equal(new[] { 3.0, -5.0 }, result.EigenValues);
            // Same rather than Equal: when no reordering happens, the result must hand back the
            // very array that was passed in, not a copy.
            Assert.Same(vectors, result.EigenVectors);
        }
    }
}
