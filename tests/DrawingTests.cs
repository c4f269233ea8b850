/*
 * Tests how line entities are exported to DXF, how the clip manipulator derives its two plane axes
 * from a normal, how triangle meshes and edges are ray-picked, and how triangle buffers build
 * normals, adjacency and quad conversion. Most tests build their input from the shared Points,
 * Square and SquareTriangles arrays, call one entry point and compare the result with values
 * worked out by hand. The private NormalVertexs field and the TriangleConverter type are reached
 * by reflection, so renaming either breaks those tests only at run time.
 */
using System;
using System.Linq;
using Drawing;
using Drawing.Manipulators;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Graphics.Drawing.Gl4;

namespace Tests
{
    /// <summary>
    /// Drawing/ZENTEZO.Graphics.Drawing: 3D entities to DXF entities, the clip manipulator's axes, triangle adjacency.
    /// </summary>
    public class DrawingTests
    {
        /// <summary>
        /// An open path of three segments; the last point rises to z 2, so the exported coordinates
        /// also check that z is kept.
        /// </summary>
        static readonly Vector3d[] Points =
        {
            new Vector3d(0, 0, 0), new Vector3d(10, 0, 0), new Vector3d(10, 5, 0), new Vector3d(0, 5, 2)
        };

        [Fact]
        public void LinedEntityGivesOneDxfLinePerSegmentOnItsLayer()
        {
            var layer = new DxfLayer("Part");
            // As a polygonline, each pair of neighbouring points becomes its own DxfLine, so four
            // points give 4 − 1 = 3 lines, each on the entity's layer.
            var entity = new LinedEntityCad(Points) { EntitType = EntityType.polygonline, Layer = layer };

            var dxf = entity.CreateDxfObject(new DxfModel(), 1);

            Assert.Equal(3, dxf.Length);
            for (int i = 0; i < 3; i++)
            {
                var line = Assert.IsType<DxfLine>(dxf[i]);
                Assert.Equal(Points[i], line.Start);
                Assert.Equal(Points[i + 1], line.End);
                Assert.Same(layer, line.Layer);
            }
        }

        [Fact]
        public void LightweightPolylineTakesItsFormFromTheVertexCount()
        {
            // Exports the first count points as a lightweight polyline; the assertions show the
            // form picked by vertex count: 0 gives null, 1 a DxfPoint, 2 a DxfLine, 4 with the
            // closed flag a closed DxfPolyline holding every vertex in order.
            DxfEntity[] Export(int count, bool closed) =>
                new LinedEntityCad(Points.Take(count).ToArray()) { EntitType = EntityType.cadlwpolyline, IsClosedPolyLine = closed }
                    .CreateDxfObject(new DxfModel(), 1);

            Assert.Null(Export(0, false));
            Assert.Equal(Points[0], Assert.IsType<DxfPoint>(Assert.Single(Export(1, false))).Center);
            var line = Assert.IsType<DxfLine>(Assert.Single(Export(2, false)));
            Assert.Equal(Points[1], line.End);
            var polyline = Assert.IsType<DxfPolyline>(Assert.Single(Export(4, true)));
            Assert.True(polyline.Closed);
            Assert.Equal(Points, polyline.Vertices.Select(v => v.Position));
        }

        /// <summary>
        /// Each row is the normal, then the expected axis1 and axis2: axis1 = n × (±Z) and axis2 =
        /// n × axis1, e.g. (0,1,−2) × (0,0,−1) = (−1,0,0), then (0,1,−2) × (−1,0,0) = (0,2,1).
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0, 0, -1, 0, 0, 0, -1)]   // crossed with +Z
        [InlineData(0, 1, -2, -1, 0, 0, 0, 2, 1)]   // Z negative: crossed with -Z
        [InlineData(0, 0, 5, 1, 0, 0, 0, 1, 0)]     // along Z: the X and Y axes
        public void ClipManipulatorAxesFollowTheNormal(double nx, double ny, double nz, double ax, double ay, double az, double bx, double by, double bz)
        {
            var control = new WPFDraw();
            control.stapanel.controlcamera.Caretpos = new Vector3d(1, 2, 3);
            control.stapanel.controlcamera.CrossSectionNormal = new Vector3d(nx, ny, nz);
            var clip = new ClipManipulator(new Vector3d(1, 2, 3), new Vector3d(nx, ny, nz), 0, control);

            // The axes are compared exactly and (0,2,1) has length √5, so findaxis returns them
            // without normalising.
            clip.findaxis(new Vector3d(nx, ny, nz), out var axis1, out var axis2);

            Assert.Equal(new Vector3d(ax, ay, az), axis1);
            Assert.Equal(new Vector3d(bx, by, bz), axis2);
        }

        [Fact]
        public void ClipManipulatorUpdateWithoutControlChangesNothing()
        {
            var clip = new ClipManipulator(new Vector3d(0, 0, 0), new Vector3d(0, 0, 1), 1, new WPFDraw());
            // Clearing the control after construction leaves update with nothing to draw into; it
            // must not throw and a drawing entity must remain.
            clip.DrawingControl = null;

            clip.update();

            Assert.NotNull(clip.DrawingEntity);
        }

        // A unit square at z = 0 in two counter-clockwise triangles (front side +Z).
        static readonly Vector3f[] Square = { new Vector3f(0, 0, 0), new Vector3f(1, 0, 0), new Vector3f(1, 1, 0), new Vector3f(0, 1, 0) };
        /// <summary>
        /// Triangles (0,1,2) and (0,2,3), both counter-clockwise seen from +Z.
        /// </summary>
        static readonly int[] SquareTriangles = { 0, 1, 2, 0, 2, 3 };

        /// <summary>
        /// A sphere of radius 1 around the square's centre; the corners lie √0.5 ≈ 0.71 away, so
        /// the whole square is inside it.
        /// </summary>
        static PickInfo Pick(Vector3f origin, Vector3f direction) => new PickInfo
        {
            Ray = new Ray { Origin = origin, Direction = direction },
            BoundingCenter = new Vector3f(0.5f, 0.5f, 0),
            BoundingRadous = 1
        };

        [Fact]
        public void SurfacePickGivesTheDistanceToTheHitTriangle()
        {
            // The point (0.25, 0.75) has y > x, so it lies in triangle (0,2,3), which data must
            // report; the ray runs 10 − 0 = 10 to reach z 0.
            var t = SurfTexturEntHelper.IsIntersecEntity(Pick(new Vector3f(0.25f, 0.75f, 10), new Vector3f(0, 0, -1)), null, Square, SquareTriangles, PickMode.NormalSide, out var data);

            Assert.Equal(10f, t.Value, 4);
            Assert.Equal(new[] { Square[0], Square[2], Square[3] }, new[] { data.p1, data.p2, data.p3 });
        }

        [Fact]
        public void SurfacePickOfAMovedEntityTakesTheRayBackThroughTheOffset()
        {
            // The entity is drawn turned a quarter about Z and moved by (5, 0, 0): the square then covers
            // x 4..5, y 0..1.
            var ofset = MatrixDG.CreateRotation(Vector3d.ZAxis, Math.PI / 2) * MatrixDG.CreateTranslateMatrix(new Vector3d(5, 0, 0));

            var hit = SurfTexturEntHelper.IsIntersecEntity(Pick(new Vector3f(4.5f, 0.5f, 3), new Vector3f(0, 0, -1)), ofset, Square, SquareTriangles, PickMode.NormalSide, out _);
            // This ray would hit the square before its offset, so the miss shows the vertices are
            // taken through the offset before testing.
            var miss = SurfTexturEntHelper.IsIntersecEntity(Pick(new Vector3f(0.5f, 0.5f, 3), new Vector3f(0, 0, -1)), ofset, Square, SquareTriangles, PickMode.NormalSide, out _);

            Assert.Equal(3f, hit.Value, 4);
            Assert.Null(miss);
        }

        [Fact]
        public void SurfacePickFromBehindCountsOnlyForSurfaceEntities()
        {
            // Starting at z −2 and going up, the ray meets the square's back side after 2.
            var below = Pick(new Vector3f(0.5f, 0.25f, -2), new Vector3f(0, 0, 1));

            // NormalSide rejects a hit from behind, while SurfaceEntity accepts the same ray with
            // distance 2.
            Assert.Null(SurfTexturEntHelper.IsIntersecEntity(below, null, Square, SquareTriangles, PickMode.NormalSide, out _));
            Assert.Equal(2f, SurfTexturEntHelper.IsIntersecEntity(below, null, Square, SquareTriangles, PickMode.SurfaceEntity, out _).Value, 4);
        }

        [Fact]
        public void SurfacePickOutsideTheBoundingSphereMisses()
        {
            // (3, 3) lies √(2.5² + 2.5²) ≈ 3.54 from the sphere's centre, beyond its radius 1.
            var far = Pick(new Vector3f(3, 3, 10), new Vector3f(0, 0, -1));

            // A miss also leaves the out data null.
            Assert.Null(SurfTexturEntHelper.IsIntersecEntity(far, null, Square, SquareTriangles, PickMode.SurfaceEntity, out var data));
            Assert.Null(data);
        }

        [Fact]
        public void IndexedSurfaceNormalsLookToTheCounterClockwiseSide()
        {
            var surface = new ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity(Square, SquareTriangles, null);

            // Every normal is +Z, the side from which SquareTriangles wind counter-clockwise.
            Assert.All(surface.GetNormalBufer(), n => Assert.Equal(new Vector3f(0, 0, 1), n));
        }

        [Fact]
        public void TextureEntityOfASolidGivesEachCopyOfItsVerticesTheSolidsNormals()
        {
            // A 2 × 1 rectangle extruded 3 along Z.
            var box = ZENTEZO.SolidL.Solid.CreateExtrudeSolid(new[] { new Vector3d(0, 0, 0), new Vector3d(2, 0, 0), new Vector3d(2, 1, 0), new Vector3d(0, 1, 0) }, new Vector3d(0, 0, 1), 3);

            var entity = new ZENTEZO.Graphics.Drawing.Entities.TextureEntities.TextureEntity(box, null, 1, 1);
            var normals = (Vector3f[])entity.GetType().GetField("NormalVertexs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(entity);

            // The expected list is VertexNormals three times over, so the entity holds three
            // copies of the solid's vertices, each copy with the same normals in the same order.
            Assert.Equal(box.VertexNormals.Concat(box.VertexNormals).Concat(box.VertexNormals), normals);
        }

        [Fact]
        public void EdgePickWeighsTheNearestSegmentByItsLongerSide()
        {
            // Segment 0 passes 1 below the ray at (5, 0, 0), 5 from both ends; segment 1 is 19 away,
            // beyond the pick width.
            var points = new[] { new Vector3f(0, 0, 0), new Vector3f(10, 0, 0), new Vector3f(0, 20, 0), new Vector3f(10, 20, 0) };
            var ray = Pick(new Vector3f(5, 1, 10), new Vector3f(0, 0, -1));

            // The result 5 is not the 10 the ray travels down to z 0; it equals the distance from
            // the closest point (5,0,0) to either end of segment 0.
            Assert.Equal(5f, LinedEntity.IsIntersecEdge(ray, null, points, new[] { 0, 1, 2, 3 }).Value, 4);
            // With only the pair 2,3, segment 1 alone is tested, and it lies beyond the pick
            // width.
            Assert.Null(LinedEntity.IsIntersecEdge(ray, null, points, new[] { 2, 3 }));
        }

        [Fact]
        public void AdjacencyTakesTheOppositeVertexOfEachNeighbour()
        {
            // A closed tetrahedron, every edge shared by two triangles.
            var indices = new[] { 0, 1, 2, 0, 3, 1, 1, 3, 2, 2, 3, 0 };

            // Triangles (0,1,2), (0,3,1), (1,3,2) and (2,3,0).
            var buffer = new TriangleBuffer { triangle_data = indices };
            buffer.CreateNormalTriangleData();
            var adjacency = buffer.triangle_adcancy_data;

            // Six indices per triangle: each vertex, then the far vertex of the neighbour across
            // the edge from that vertex to the next; for (0,1,2) the neighbours across 0-1, 1-2
            // and 2-0 all have far vertex 3.
            Assert.Equal(new[] { 0, 3, 1, 3, 2, 3 }, adjacency.Take(6));
            // For (0,3,1), the neighbours across 0-3, 3-1 and 1-0 all have far vertex 2.
            Assert.Equal(new[] { 0, 2, 3, 2, 1, 2 }, adjacency.Skip(6).Take(6));
        }

        [Fact]
        public void AdjacencyOfAnOpenEdgeThrows()
        {
            var buffer = new TriangleBuffer { triangle_data = new[] { 0, 1, 2 } };

            // A lone triangle has three edges with no neighbour; any exception type passes.
            Assert.ThrowsAny<Exception>(() => buffer.CreateNormalTriangleData());
        }

        // Two quads 0,1,2,3 and 3,2,4,5 sharing the edge 2-3: each gives six indices, the
        // second (2, 3,2, 4,5, 4) as well as the first (0, 0,1, 2,3, 2).
        [Fact]
        public void EveryQuadIsConvertedToTriangleIndices()
        {
            // The type is found by its full name string; if it moves, GetType returns null and the
            // test fails with a NullReferenceException rather than an assertion.
            var convert = typeof(TriangleBuffer).Assembly.GetType("ZENTEZO.Graphics.Drawing.Gl4.TriangleConverter").GetMethod("ConvertQuadToTriangle");
            var result = (int[])convert.Invoke(null, new object[] { new[] { 0, 1, 2, 3, 3, 2, 4, 5 } });
            Assert.Equal(new[] { 0, 0, 1, 2, 3, 2, 2, 3, 2, 4, 5, 4 }, result);
        }
    }
}
