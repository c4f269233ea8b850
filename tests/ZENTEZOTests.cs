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
            Assert.Same(vectors, result.EigenVectors);
        }

        [Fact]
        public void Earcut_CoversTheOutlineLessItsHole() {
            // A 4 x 4 square with a 2 x 2 hole, both given counter-clockwise; the hole starts at point 4.
            var points = new[] {
                new Vector2d(0, 0), new Vector2d(4, 0), new Vector2d(4, 4), new Vector2d(0, 4),
                new Vector2d(1, 1), new Vector2d(3, 1), new Vector2d(3, 3), new Vector2d(1, 3),
            };

            var tris = Earcut2D.Earcut.Tessellate(points, new[] { 4 });

            Assert.Equal(8 * 3, tris.Length);
            double area = 0;
            for (int i = 0; i < tris.Length; i += 3) {
                var a = points[tris[i]];
                var b = points[tris[i + 1]];
                var c = points[tris[i + 2]];
                double twice = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
                Assert.True(twice > 0);
                var centre = (a + b + c) / 3;
                Assert.False(centre.x > 1 && centre.x < 3 && centre.y > 1 && centre.y < 3);
                area += twice / 2;
            }
            Assert.Equal(12, area, 9);
        }
    }
}
