using System.Linq;
using Metraj;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class MetrajTests
    {
        // One storey, 3 m high (the model in metres): four 30x30 cm columns at the corners of a 5 m
        // square and two 25x50 cm beams between them. Concrete: 4 x 0.3 x 0.3 x 3 + 2 x 0.25 x 0.5 x 5 = 2.33 m3.
        // Formwork goes round the beams (bottom and two sides): 2 x (0.25 + 2 x 0.5) x 5 = 12.5 m2.
        [Fact]
        public void StoreyConcreteIsSectionTimesLengthAndBeamFormworkGoesRoundThem()
        {
            var structure = new Structure(false, true) { LengthUnit = "M" };
            var concrete = new FrameConcreteMaterial();
            foreach (var (x, y) in new[] { (0, 0), (5, 0), (0, 5), (5, 5) })
                structure.Frames.Add(new ConcreteColumn(new Vector3d(x, y, 0), new Vector3d(x, y, 3), new RectangleSection(0.3f, 0.3f), concrete));
            structure.Frames.Add(new ConcreteBeam(new Vector3d(0, 0, 3), new Vector3d(5, 0, 3), new RectangleSection(0.25f, 0.5f), concrete));
            structure.Frames.Add(new ConcreteBeam(new Vector3d(0, 5, 3), new Vector3d(5, 5, 3), new RectangleSection(0.25f, 0.5f), concrete));

            MetrajBA.KatBetonKalipMetraji(structure, out double hacim, out double kalip);

            Assert.Equal(2.33, hacim, 6);
            Assert.Equal(12.5, kalip, 6);
        }

        // Two walls 3 m high (the model in mm): a concrete wall 4 m long, 200 thick, with a 1 x 1 m
        // window, (12 - 1) x 0.2 = 2.2 m3; and a wall on (100, 5000)-(3900, 5000), 200 thick (its
        // outline runs 100 past both ends, 4 x 3 m), with a door 1 m wide and 2.1 m high in it,
        // (12 - 2.1) x 0.2 = 1.98 m3. Concrete 4.18 m3; formwork on both faces, 2 x (11 + 9.9) = 41.8 m2.
        [Fact]
        public void WallConcreteAndFormworkLessTheirOpenings()
        {
            var structure = new Structure(false, true);
            var perde = new ZENTEZO.Structures.StructureElements.ShearWalls.ShearWall2PH { Material = new FrameConcreteMaterial(), Section = new ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection { Name = "W20", MaximumLength = 200 } };
            perde.CreateWall2PH(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), 3000, 3000);
            perde.CreateWall(perde.Wires[0], new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(1000, 0, 1000), new Vector3d(2000, 0, 1000), new Vector3d(2000, 0, 2000), new Vector3d(1000, 0, 2000)));
            var duvar = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(100, 5000, 0), new Vector3d(3900, 5000, 0), 3000, 3000) { Thickness = 200 };
            var kapi = new ZENTEZO.Structures.StructureElements.Walls.Door(new Vector3d(1000, 5000, 0), new Vector3d(2000, 5000, 0), 2100);
            structure.AddElements(new StructureBaseElement[] { perde, duvar, kapi });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { kapi, duvar });

            MetrajBA.KatBetonKalipMetraji(structure, out double hacim, out double kalip);

            Assert.Equal((4.18, 41.8), (System.Math.Round(hacim, 6), System.Math.Round(kalip, 6)));
        }

        // A strip footing 1 m wide and 0.5 m high on a slope, 10 m long in plan, rising 1 m: its
        // concrete is 1 x 10 x 0.5 = 5 m3 (level, it would be the same). In ten level steps 1 m long,
        // 0.1 m apart in level: formwork on its sides 2 x 10 x 0.5 = 10 m2 and ends 2 x 1 x 0.5 = 1 m2,
        // and the nine steps' risers, where its sloped top and bottom are, 9 x 2 x 1 x 0.1 = 1.8 m2:
        // 12.8 m2. The levels run from 0.05 (the first step's) to 1.45 (the last one's top).
        [Fact]
        public void SlopedStripIsTakenOffInLevelSteps()
        {
            var structure = new Structure(false, true);
            structure.AddElements(new StructureBaseElement[] { new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(10000, 0, 1000)) { B = 1000, D2 = 500 } });

            MetrajBA.TemKarsBil.TemelBetonKalipMetraji(structure, out double hacim, out double kalip);
            MetrajBA.TemKarsBil.TemelParcalari(structure, out var seviyeler);

            Assert.Equal((5.0, 12.8), (System.Math.Round(hacim, 6), System.Math.Round(kalip, 6)));
            Assert.Equal((50.0, 1450.0), (System.Math.Round(seviyeler[0], 6), System.Math.Round(seviyeler[seviyeler.Count - 1], 6)));
        }

        // A 2 x 3 m footing 0.6 m high and, apart, a 4 x 4 m mat slab 0.5 thick (the model in
        // mm), taken off by the window's "Concrete and formwork": no storey concrete or formwork;
        // the foundations' concrete 2 x 3 x 0.6 + 4 x 4 x 0.5 = 3.6 + 8 = 11.6 m3, formwork on
        // their sides, 2 x (2 + 3) x 0.6 + 4 x 4 x 0.5 = 6 + 8 = 14 m2; of the footings' C25/30,
        // 2500 kg/m3 x 9.81 = 24.525 kN/m3: 11.6 x 24.525 = 284.49 kN.
        [Fact]
        public void FootingAndMatSlabConcreteAndSideFormwork()
        {
            var structure = new Structure(false, true);
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 3000, h1 = 600 };
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            slab.CreateMatSlab(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(5000, 0, 0), new Vector3d(9000, 0, 0), new Vector3d(9000, 4000, 0), new Vector3d(5000, 4000, 0)));
            structure.AddElements(new StructureBaseElement[] { footing, slab });

            var takeoff = ZENTEZO.Editor.StructuralDesignJobs.ConcreteAndFormwork(structure);

            Assert.Equal(new[] { 0, 0, 11.6, 14 }, takeoff.Take(4).Select(v => System.Math.Round(v, 6)));
            Assert.Equal(284.49, takeoff[4], 3);
        }

        // Two footings 0.6 m high, 2 x 3 m about (0, 0) and 2 x 2 m about (1.5, 0), overlap on
        // x 0.5..1, y -1..1 = 1 m2: concrete (6 + 4 - 1) x 0.6 = 5.4 m3; formwork round the joined
        // outline, 2 x (2 + 3) - 2 + 1.5 + 1.5 + 2 = 13 m, x 0.6 = 7.8 m2.
        [Fact]
        public void OverlappingFootingsAreCountedOnce()
        {
            var structure = new Structure(false, true);
            structure.AddElements(new StructureBaseElement[]
            {
                new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 3000, h1 = 600 },
                new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(1500, 0, 0)) { Bx = 2000, By = 2000, h1 = 600 }
            });

            MetrajBA.TemKarsBil.TemelBetonKalipMetraji(structure, out double hacim, out double kalip);

            Assert.Equal((5.4, 7.8), (System.Math.Round(hacim, 6), System.Math.Round(kalip, 6)));
        }

        // A footing 2 x 2 m, 0.4 high, sloping 0.3 up to 1 x 1 m: its step 2 x 2 x 0.4 = 1.6 m3 with
        // formwork 8 x 0.4 = 3.2 m2; its slope (no formwork) in ten slices 0.03 high, each its side
        // at mid height s = 2 - (i + 0.5) / 10: Σ s² x 0.03 = 0.7 - 10 x 0.03³ x (2 / 0.3²) / 24 =
        // 0.69975 m3 (the frustum's 0.3 / 3 x (4 + 1 + 2) = 0.7 less the slices' error).
        [Fact]
        public void FootingSlopeIsTakenOffInSlices()
        {
            var structure = new Structure(false, true);
            structure.AddElements(new StructureBaseElement[] { new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 2000, h1 = 400, h2 = 300, BxT = 1000, ByT = 1000 } });

            MetrajBA.TemKarsBil.TemelBetonKalipMetraji(structure, out double hacim, out double kalip);

            Assert.Equal((2.29975, 3.2), (System.Math.Round(hacim, 6), System.Math.Round(kalip, 6)));
        }

        // A 4 x 4 m mat slab 0.5 thick with a 1 x 1 m opening: concrete (16 - 1) x 0.5 = 7.5 m3;
        // formwork on its sides and the opening's, (16 + 4) x 0.5 = 10 m2.
        [Fact]
        public void MatSlabOpeningIsTakenOff()
        {
            var structure = new Structure(false, true);
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            ZENTEZO.Structures.StructureElements.SurfaceElements.Wire W(double a, double b) => new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(a, a, 0), new Vector3d(b, a, 0), new Vector3d(b, b, 0), new Vector3d(a, b, 0));
            slab.CreateMatSlab(W(0, 4000), W(1000, 2000));
            structure.AddElements(new StructureBaseElement[] { slab });

            MetrajBA.TemKarsBil.TemelBetonKalipMetraji(structure, out double hacim, out double kalip);

            Assert.Equal((7.5, 10.0), (System.Math.Round(hacim, 6), System.Math.Round(kalip, 6)));
        }

        // Take-off > Concrete and formwork of the Create menu's foundations on two 3 m columns at
        // x 0 and 6000 (CAD lines): a 2000 x 1500 footing 600 high under each, a 300 x 500 tie beam
        // from the first to the second and a 1000 x 500 strip along a 6 m CAD line at y 6000. The
        // foundations' concrete, the tie beam's 4 m between the footings' faces (x 1000 to 5000),
        // 2 x 2 x 1.5 x 0.6 + 1 x 0.5 x 6 + 0.3 x 0.5 x 4 = 3.6 + 3 + 0.6 = 7.2 m3; formwork on the
        // footings' and the strip's sides, 2 x 7 x 0.6 + 14 x 0.5 = 15.4, less the footings' faces
        // behind the tie beam's ends, 2 x 0.3 x 0.5, and on the tie beam's two, 2 x 4 x 0.5 = 4:
        // 19.1 m2.
        [Fact]
        public void TieBeamIsTakenOffWithTheFoundations()
        {
            var structure = new Structure();
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            new ZENTEZO.Structures.Tools.CadConverters.ConverterManager(structure).ConvertColumn(new object[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000)), new LinedEntityCad(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000)) }, true, default);
            StructuralDesignJobs.AddTieBeam(StructuralDesignJobs.AddFootings(structure.Elements.ToArray(), 2000, 1500, 600), 300, 500);
            StructuralDesignJobs.AddStripFootings(new object[] { new LinedEntityCad(new Vector3d(0, 6000, 0), new Vector3d(6000, 6000, 0)) }, 1000, 500);
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

            Assert.Equal(new[] { 7.2, 19.1 }, StructuralDesignJobs.ConcreteAndFormwork(structure).Skip(2).Take(2).Select(v => System.Math.Round(v, 6)));
        }
    }
}