/*
 * Checks the SolidL solid builders and two mesh helpers against closed-form geometry. Most tests
 * build a solid by extrusion, cutting, sweeping or sphere construction, then compare its face
 * count and the signed volume from Volume; the sign also shows whether the faces point outwards.
 * The STL test writes a box through STLDocument to a temporary text file and reads each facet
 * back, checking that its normal and vertex winding both face away from the box centre. The last
 * test triangulates a grid polygon with Poly2Tri and checks that QuadConverter pairs the triangles
 * into unit quads.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Poly2Tri;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Mesh;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.STL;

namespace Tests
{
    public class SolidLTests
    {
        static readonly Vector3d Z = new Vector3d(0, 0, 1);

        /// <summary>
        /// Outline of a w by h rectangle in the z = 0 plane with one corner at the origin, listed
        /// counterclockwise when seen from +Z.
        /// </summary>
        static Vector3d[] Rectangle(double w, double h) => new[]
        {
            new Vector3d(0, 0, 0), new Vector3d(w, 0, 0), new Vector3d(w, h, 0), new Vector3d(0, h, 0),
        };

        /// <summary>Volume enclosed by the solid's triangles, positive when they look outwards.</summary>
        static double Volume(Solid solid)
        {
            var t = solid.GetTriangleBufer();
            double v = 0;
            // Each triangle adds p0 · (p1 × p2), six times the signed volume of the tetrahedron it
            // forms with the origin, hence the final divide. On a closed mesh the origin's
            // position cancels out. Example: the 2 × 1 × 3 box sums to 36, giving 6.
            for (int i = 0; i < t.Indices.Length; i += 3)
                v += t.Points[t.Indices[i]].Dot(t.Points[t.Indices[i + 1]].Cross(t.Points[t.Indices[i + 2]]));
            return v / 6;
        }

        [Fact]
        public void RectangleExtrudedIsAClosedBox()
        {
            var box = Solid.CreateExtrudeSolid(Rectangle(2, 1), Z, 3);

            // Six faces: top, bottom and one side per outline edge. The volume is 2 · 1 · 3 = 6.
            Assert.Equal(6, box.Faces.Length);
            Assert.Equal(6.0, Volume(box), 9);
            // (1, 0.5, 1.5) is the box centre; x = 3 lies beyond the far side at x = 2.
            Assert.True(box.IsPointInside(new Vector3d(1, 0.5, 1.5)));
            Assert.False(box.IsPointInside(new Vector3d(3, 0.5, 1.5)));
        }

        [Fact]
        public void ClockwiseOutlineStillGivesOutwardFacesAndIsReverseFalseTurnsThemIn()
        {
            // The same rectangle listed clockwise. By default the box still comes out with outward
            // faces (+6); isReverse: false gives inward faces, so the signed volume is −6.
            var clockwise = Enumerable.Reverse(Rectangle(2, 1)).ToArray();

            Assert.Equal(6.0, Volume(Solid.CreateExtrudeSolid(clockwise, Z, 3)), 9);
            Assert.Equal(-6.0, Volume(Solid.CreateExtrudeSolid(clockwise, Z, 3, isReverse: false)), 9);
        }

        [Fact]
        public void PlaneCutHalvesTheBox()
        {
            var box = Solid.CreateExtrudeSolid(Rectangle(2, 1), Z, 1);
            // The cutter lies on the plane x = 1 with normal +X. On the 2 × 1 × 1 box, the part
            // kept is the side x ≤ 1, as the last assertion checks: a unit cube whose cap makes
            // six faces again.
            var cutter = Solid.CreatePlaneCutSolid(new PlaneD(new Vector3d(1, 0, 0), new Vector3d(1, 0, 0)));

            var half = box.SplitSolid(cutter);

            Assert.Equal(6, half.Faces.Length);
            Assert.Equal(1.0, Volume(half), 9);
            Assert.All(half.Faces.SelectMany(f => f.Bound.Points), p => Assert.True(p.x <= 1 + 1e-9));
        }

        [Fact]
        public void EndPlanesCutTheExtrusionAndHolesAreKept()
        {
            var hole = new[] { new Vector3d(0.5, 0.25, 0), new Vector3d(1.5, 0.25, 0), new Vector3d(1.5, 0.75, 0), new Vector3d(0.5, 0.75, 0) };
            // the top end lies on the plane z = 2 + x / 2 instead of at the depth 1
            var slant = new PlaneD(new Vector3d(0, 0, 2), new Vector3d(-0.5, 0, 1));

            // Passing null for the start plane leaves the bottom flat at z = 0; only the top
            // follows the slanted plane.
            var solid = Solid.CreateExtrudeSolidEndPlanes(Rectangle(2, 1), new[] { hole }, Z, 1, null, slant);

            // 4 outer and 4 hole sides, 2 ends; (2·1 − 1·0.5) × mean height (2 + 0.5)
            Assert.Equal(10, solid.Faces.Length);
            // Height is linear in x, so its mean over the ring equals the height at the ring's
            // centroid. The outer rectangle and the hole both centre on x = 1, which gives 2 +
            // 1/2.
            Assert.Equal(1.5 * 2.5, Volume(solid), 9);
        }

        [Fact]
        public void SegmentsExtrudeSweepsTheProfileAlongThePath()
        {
            var profile = new[] { new Vector2d(-0.5, -0.5), new Vector2d(0.5, -0.5), new Vector2d(0.5, 0.5), new Vector2d(-0.5, 0.5) };
            var path = new[] { new Vector3d(0, 0, 0), new Vector3d(2, 0, 0), new Vector3d(4, 0, 0) };

            // A square profile of side 1, centred on the path, runs along two straight segments of
            // length 2 on X, so the volume is 1 · 4.
            var solid = Solid.CreateSegmentsExtrudeSolid(profile, path, Z, FaceType.Flat, true, false, true);

            // 4 sides on each of the 2 segments and 2 ends
            Assert.Equal(10, solid.Faces.Length);
            Assert.Equal(4.0, Volume(solid), 9);
        }

        [Fact]
        public void SpheresCloseAroundTheirCentre()
        {
            var center = new Vector3d(1, 2, 3);
            var uv = Solid.CreateSphere(center, 2, 16, 8);
            var ico = Solid.CreateIcoSphere(center, 2, 2);

            Assert.Equal(16 * 8, uv.Faces.Length);
            Assert.Equal(20 * 9, ico.Faces.Length);
            // The exact ball volume for r = 2 (r³ = 8) is about 33.51. Both faceted spheres must
            // come out at or below it, and the icosphere within 10 % of it.
            double exact = 4.0 / 3 * Math.PI * 8;
            Assert.InRange(Volume(uv), 0.8 * exact, exact);
            Assert.InRange(Volume(ico), 0.9 * exact, exact);
            // A negative third argument is rejected with a plain Exception. Assert.Throws requires
            // that exact type, not a subclass.
            Assert.Throws<Exception>(() => Solid.CreateIcoSphere(center, 2, -1));
        }

        [Fact]
        public void ElipsExtrudeOfAHalfEllipseClosesThroughTheCentre()
        {
            // Half of an ellipse with semi-axes 2 and 1 has area π, so a depth of 1 gives a volume
            // of π. The 64-segment polygon approaches that value from below.
            var solid = Solid.CreateElipsExtrudeSolid(Z, new Vector3d(), new Vector3d(2, 0, 0), new Vector3d(0, 1, 0), 1, Math.PI, 64, true);

            // 64 arc sides, the two radii to the centre, 2 ends
            Assert.Equal(64 + 2 + 2, solid.Faces.Length);
            Assert.InRange(Volume(solid), 0.99 * Math.PI, Math.PI);
        }

        [Fact]
        public void BoxWrittenToStlTextHasTwelveOutwardFacets()
        {
            var box = Solid.CreateExtrudeSolid(Rectangle(2, 1), Z, 3);
            var doc = new STLDocument { Name = "box" };
            // The scale of 1000 turns the 2 × 1 × 3 box into 2000 × 1000 × 3000, so its centre
            // used below is (1000, 500, 1500).
            box.WriteToStl(doc, 1000f);
            // The name is unique, and the finally block deletes the file even when an assertion
            // fails.
            var path = Path.Combine(Path.GetTempPath(), "solidl_box_" + Guid.NewGuid().ToString("N") + ".stl");
            try
            {
                doc.SaveAsText(path);
                var lines = File.ReadAllLines(path).Select(l => l.Trim()).ToArray();

                Assert.Equal("solid box", lines[0]);
                Assert.Equal("endsolid box", lines[lines.Length - 1]);
                var facets = lines.Select((l, i) => (l, i)).Where(x => x.l.StartsWith("facet normal")).ToArray();
                // Two triangles for each of the six faces.
                Assert.Equal(12, facets.Length);
                var center = new Vector3d(1000, 500, 1500);
                foreach (var (line, i) in facets)
                {
                    var n = Parse(line.Substring("facet normal".Length));
                    // The three vertex lines are taken as lines i + 2 to i + 4, skipping the one
                    // line that follows the facet line.
                    var corners = Enumerable.Range(i + 2, 3).Select(k => Parse(lines[k].Substring("vertex".Length))).ToArray();
                    var centroid = (corners[0] + corners[1] + corners[2]) / 3;
                    // The normal must point away from the box centre.
                    Assert.True(n.Dot(centroid - center) > 0);
                    // The vertex order must wind counterclockwise around the normal, so their
                    // cross product agrees with it.
                    Assert.True(n.Dot((corners[1] - corners[0]).Cross(corners[2] - corners[0])) > 0);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        static Vector3d Parse(string text)
        {
            // RemoveEmptyEntries tolerates runs of spaces, and the invariant culture keeps the
            // decimal point independent of the machine's locale. Only the first three numbers are
            // used.
            var v = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3d(v[0], v[1], v[2]);
        }

        [Fact]
        public void QuadConverterPairsTheTrianglesOfAGrid()
        {
            // a 2 by 1 grid of unit squares: four triangles, two quads
            var polygon = new Polygon(new[]
            {
                new PolygonPoint(0, 0), new PolygonPoint(1, 0), new PolygonPoint(2, 0),
                new PolygonPoint(2, 1), new PolygonPoint(1, 1), new PolygonPoint(0, 1),
            });
            // Triangulate fills polygon.Triangles before the converter is run on the same polygon.
            // With (1, 0) and (1, 1) on the long edges, the grid splits into four triangles.
            P2T.Triangulate(polygon);

            var quads = new QuadConverter().Convert(polygon);

            Assert.Equal(4, polygon.Triangles.Count);
            Assert.Equal(2, quads.Length);
            foreach (var q in quads)
            {
                var pts = new[] { q.P1, q.P2, q.P3, q.P4 };
                Assert.Equal(4, pts.Distinct().Count());
                double area = 0;
                for (int i = 0; i < 4; i++)
                    area += pts[i].X * pts[(i + 1) % 4].Y - pts[(i + 1) % 4].X * pts[i].Y;
                Assert.Equal(2.0, area, 9);
            }
        }
    }
}
