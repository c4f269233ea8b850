using System.Collections.Generic;
using System.IO;
using System.Linq;
using Genel;
using nDrawing;
using Xunit;
using YapiCizim;
using YapiCizim.Forms;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class YapiCizimTests
    {
        // A portal frame 6 m wide and 4 m high, in mm: two HEA 200 columns and an IPE 200 beam of S235.
        static Structure PortalFrame()
        {
            var structure = new Structure(false, true) { ProjectName = "Depo" };
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(200, 5.6f, 8.5f, 100) { Area = 2850, SectionName = "IPE200" };
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            structure.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), hea, steel),
                new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 4000), hea, steel),
                new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), ipe, steel) });
            return structure;
        }

        // The database's IPE 300 (5381.2 mm²) 6000 between the axes of two HEA 200 columns (190
        // deep) of a model in mm, an end plate (20) on each end: cut at the plates, 6000 - 2 x 115
        // = 5770 long in the part list, 5381.2e-6 m² x 5.77 m x 7850 kg/m³ = 243.74 kg.
        [Fact]
        public void PartListGivesAMemberBetweenItsEndCuts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var columns = new[] { 0d, 6000d }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel)).ToArray();
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300"), steel);
            structure.AddElements(columns.Concat<StructureBaseElement>(new[] { beam }).ToArray());
            foreach (var column in columns)
                ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column, beam });
            var satir = Metraj.MetrajYonet.TabloPoz3_15.Satir(beam, structure.Density);
            Assert.Equal(5770, satir.Boy);
            Assert.Equal(243.74, System.Math.Round(satir.Agirlik, 2));
        }

        // Member drawings of a portal frame (two HEA200 columns 4 m, an IPE200 beam 6 m): the two
        // same columns are drawn once, each member on its own sheet at 1/10 with its length
        // dimensioned and its part list; the beam's sheet saved as DXF reads back with its lines
        // and texts.
        [Fact]
        public void MemberDrawingsOfAPortalFrameGoOnSheetsAndIntoDxf()
        {
            var structure = PortalFrame();
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var sheets = GenelCizim.CubukCizHepsi(data, out DrawingFormats format, new CizimOps(), "Firma").Paftalar();

            Assert.Equal(2, sheets.Count);
            var beam = sheets.Single(p => p.Blocks[0].Name == "IPE200").Blocks[0];
            // Seen from its side at 1/10: 0.6 long, flanges' outer faces 0.01 and inner faces
            // 0.01 - 0.00085 from the axis.
            var lines = beam.Entities.OfType<Line>().ToList();
            Assert.Contains(lines, l => l.Y1 == l.Y2 && System.Math.Abs(l.Y1 - 0.00915) < 1e-6 && System.Math.Abs(l.X2 - l.X1) > 0.59);
            Dimension length = beam.Entities.OfType<Dimension>().Single();
            Assert.Equal(0.6, length.DefPoint2.X - length.DefPoint1.X, 6);
            Assert.Equal("6000", length.Text);
            // The beam's group, which the editor's label command finds the beam by.
            Assert.Equal(0.6, beam.Frames.Single().Eksen[0].Uzaklik(beam.Frames.Single().Eksen[1]), 6);
            Assert.IsType<SteelBeam>(beam.Frames.Single().YapElm);
            // Part list: 0.00285 m2 x 6 m x 7850 kg/m3 = 134.2 kg; the columns' 2 x 168.9 kg.
            var texts = beam.Entities.OfType<Text>().Select(t => t.text).ToList();
            Assert.Contains("134.2", texts);
            Assert.Contains("337.9", sheets.Single(p => p.Blocks[0].Name == "HEA200").Blocks[0].Entities.OfType<Text>().Select(t => t.text));

            string file = Path.Combine(Path.GetTempPath(), "yapicizim_" + System.Guid.NewGuid().ToString("N") + ".dxf");
            try
            {
                var sheet = sheets.Single(p => p.Blocks.Contains(beam));
                Assert.Equal(file, GenelCizim.Pafta.PaftaKaydet(format, new[] { sheet }, file, 0));
                var read = new DrawingBase();
                Assert.Null(DrawingBase.LoadDXF(file, read));
                Assert.Equal(lines.Count + sheet.NonBlockEntities.OfType<Line>().Count(), read.Entities.OfType<Line>().Count());
                // The model's Y is the file's negated.
                Assert.Contains(read.Entities.OfType<Line>(), l => System.Math.Abs(l.Y1 + beam.Orjin.Y + 0.00915) < 1e-6 && System.Math.Abs(l.X2 - l.X1) > 0.59);
                Assert.Contains("134.2", read.Entities.OfType<Text>().Select(t => t.text));
                Assert.Contains("TOPLAM", read.Entities.OfType<Text>().Select(t => t.text));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The structure's part list the drawer saves (WPFDrawer.ListeKaydet): one line a mark, the two same columns
        // counted together. 0.00538 m2 x 4 m x 7850 kg/m3 = 168.9 kg a column, 337.9 for two;
        // the beam 0.00285 x 6 x 7850 = 134.2 kg; total 472.1. Saved apart (the portal has no
        // connections, so their file lists nothing) by a version that is not full, allowed one
        // mark: the columns alone.
        [Fact]
        public void StructurePartListIsSavedOneLineAMark()
        {
            var structure = PortalFrame();
            string file = Path.GetTempFileName(), birlesim = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_BIRLESIM" + Path.GetExtension(file));
            try
            {
                Metraj.MetrajYonet.ListeKaydet(file, false, "Firma", true, 0, structure);
                Assert.Equal(new[] { "Firma", "POZ\tADET\tPROFİL\tBOY (mm)\tAĞIRLIK (kg)", "HEA200\t2\tHEA200\t4000\t337.9", "IPE200\t1\tIPE200\t6000\t134.2", "TOPLAM\t\t\t\t472.1" },
                    File.ReadAllLines(file));
                Metraj.MetrajYonet.ListeKaydet(file, true, "Firma", false, 1, structure);
                Assert.Equal(new[] { "Firma", "POZ\tADET\tPROFİL\tBOY (mm)\tAĞIRLIK (kg)", "HEA200\t2\tHEA200\t4000\t337.9", "TOPLAM\t\t\t\t337.9" },
                    File.ReadAllLines(file));
                Assert.Equal(new[] { "Firma", "POZ\tADET\tPROFİL\tBOY (mm)\tAĞIRLIK (kg)", "TOPLAM\t\t\t\t0.0" }, File.ReadAllLines(birlesim));
            }
            finally
            {
                File.Delete(file);
                File.Delete(birlesim);
            }
        }

        // The drawer's Kolonlar (EkranKomut.KolonHepsi, 9) offers the portal's two HEA200
        // columns, both chosen, and draws them once as two; its Çubuk (CubTek, 1) offers all three
        // members, none chosen.
        [Fact]
        public void DrawerCommandsOfferWhatTheyDrawAndDrawTheChosen()
        {
            var structure = PortalFrame();
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var kolonlar = GenelCizim.SecimListesi(9, structure);

            Assert.Equal(2, kolonlar.Count);
            Assert.All(kolonlar, k => Assert.True(k.Secili && k.Kaynak is SteelColumn));
            Assert.Equal(3, GenelCizim.SecimListesi(1, structure).Count(k => !k.Secili));
            // Its Düzlem Seç (DuzlemToplu, 15): the stories' plans and the grid lines.
            structure.AksSystem.AddStories(new ZENTEZO.Structures.Grids.Story(4000f));
            structure.AksSystem.AddGrids(new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(0, 0), new Vector2d(6000, 0), "A"));
            Assert.Equal(new[] { "PLAN +4.00", "AKS A" }, GenelCizim.SecimListesi(15, structure).Select(k => k.Yonet.Aciklama));
            var blocks = GenelCizim.SeciliCiz(9, null, kolonlar.Select(k => (Frame)k.Kaynak).ToList(), data, out _, new CizimOps(), "Firma", false).Paftalar().SelectMany(p => p.Blocks).ToList();
            Assert.Equal("KOLON HEA200 (2 ADET)", Assert.Single(blocks).Name);
        }

        // Truss drawings: of three trusses (two alike spanning 8 m, one spanning 10 m) the two
        // alike are drawn once, their part list counting the 8 m bottom chord twice, their bottom
        // chord's panels dimensioned.
        [Fact]
        public void AlikeTrussesAreDrawnOnceWithTheirCount()
        {
            var structure = new Structure(false, true);
            foreach (double y in new[] { 0.0, 6000.0, 12000.0 })
            {
                var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
                truss.CreateTruss(new Vector3d(0, y, 4000), new Vector3d(y == 12000 ? 10000 : 8000, y, 4000));
                structure.Groups.Add(truss);
                structure.AddElements(truss.GetAllFrames().Cast<StructureBaseElement>().ToArray());
            }
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var blocks = GenelCizim.MakCapCizHepsi(true, data, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            Assert.Equal(2, blocks.Count);
            var texts = blocks.Single(b => b.Name.EndsWith("(2 ADET)")).Entities.OfType<Text>().Select(t => t.text).ToList();
            Assert.Equal("2", texts[texts.IndexOf("8000") - 2]);
            // The bottom chord's nodes (the verticals' feet at 0, 2, 4, 6 and 8 m) dimensioned
            // in a chain under the overall length.
            var chain = blocks.Single(b => b.Name.EndsWith("(2 ADET)")).Entities.OfType<Dimension>().Where(d => d.Text == "2000").ToList();
            Assert.Equal(4, chain.Count);
            Assert.Equal(chain[0].LinePosition.Y, chain[3].LinePosition.Y, 9);
            Assert.True(chain[0].LinePosition.Y < blocks.Single(b => b.Name.EndsWith("(2 ADET)")).Entities.OfType<Dimension>().Except(chain).Min(d => d.LinePosition.Y));
        }

        // Connection drawings: the end plate where an IPE240 beam meets an HEA200 column (in mm),
        // its plate welded to the beam with a 5 mm fillet. The weld's mark points at the middle of
        // the plate (all its corners stand as far from the beam's axis), stands 3 text heights up
        // and right of it, with a 6 text heights long reference line, the fillet's triangle under
        // its middle and "a5". The plate, 20 thick, on the column's face (190 deep, 95 from its
        // axis): at 1/10 (in m) from 0.0095 to 0.0115, and the beam drawn from the plate's face,
        // 0.0115, none of it in the column or the plate.
        [Fact]
        public void ConnectionDrawingMarksItsWelds()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.Frames.Add(column);
            structure.Frames.Add(beam);
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            if (!structure.Connections.Contains(endplate)) structure.Connections.Add(endplate);
            // The connection's own shop weld of the plate to the beam, sized 5.
            var weld = (ZENTEZO.Structures.Connections.Connectors.Welds.Weld)Assert.Single(endplate.Welds);
            weld.WeldType1 = ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.FilletWeld;
            weld.FilletSizeValue = 5;
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var block = GenelCizim.BirlesCizHepsi(data, out DrawingFormats format, new CizimOps(), "Firma").Paftalar().Single().Blocks.Single();

            double h = format.TextStyles["Kucuk"].Height;
            var plate = block.Entities.Where(e => e.Layer?.Name == "LevhaDetay").OfType<Line>().ToList();
            var middle = new Vec2((plate.Min(l => System.Math.Min(l.X1, l.X2)) + plate.Max(l => System.Math.Max(l.X1, l.X2))) / 2, (plate.Min(l => System.Math.Min(l.Y1, l.Y2)) + plate.Max(l => System.Math.Max(l.Y1, l.Y2))) / 2);
            var marks = block.Entities.Where(e => e.Layer?.Name == "Kaynak").ToList();
            Assert.Contains(marks.OfType<Line>(), l => System.Math.Abs(l.X1 - middle.X - 3 * h) < 1e-6 && System.Math.Abs(l.Y1 - middle.Y - 3 * h) < 1e-6 && System.Math.Abs(l.X2 - middle.X) < 1e-6 && System.Math.Abs(l.Y2 - middle.Y) < 1e-6);
            Assert.Contains(marks.OfType<Line>(), l => System.Math.Abs(l.X1 - middle.X - 3 * h) < 1e-6 && System.Math.Abs(l.X2 - middle.X - 9 * h) < 1e-6 && System.Math.Abs(l.Y2 - middle.Y - 3 * h) < 1e-6);
            Assert.Contains(Assert.Single(marks.OfType<PoliLine>()).ToPoints(), p => p.Uzaklik(middle + new Vec2(6 * h, 2 * h)) < 1e-6);
            Assert.Equal("a5", Assert.Single(marks.OfType<Text>()).text);
            Assert.Equal((0.0095, 0.0115), (System.Math.Round(plate.Min(l => System.Math.Min(l.Y1, l.Y2)), 6), System.Math.Round(plate.Max(l => System.Math.Max(l.Y1, l.Y2)), 6)));
            Assert.Equal(0.0115, block.Entities.OfType<Line>().Where(l => l.Layer?.Name == "Profil").Min(l => System.Math.Min(l.Y1, l.Y2)), 6);
        }

        // Foundation plan (in mm) of two 2 x 1.5 m footings 0.5 m deep under the columns of a 6 m
        // portal, at 1/20: each footing's outline 0.1 x 0.075 on the sheet, their middles 0.3
        // apart, the grid line A (along X through the origin) across both middles and named at
        // both ends; the two alike footings detailed once at 1/10, their base 2000 x 1500 (0.2 on
        // the sheet), their section 2000 by 500.
        [Fact]
        public void FoundationPlanDrawsEachFootingAtScale()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            foreach (double x in new[] { 0.0, 6000.0 })
            {
                structure.Frames.Add(new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea, new FrameSteelMaterial("S235")));
                var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(x, 0, 0));
                footing.ShapeX.BT = 2000;
                footing.ShapeY.BT = 1500;
                footing.h1 = 500;
                structure.Elements.Add(footing);
            }
            structure.AksSystem.AddGrids(new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(0, 0), new Vector2d(6000, 0), "A"));

            var blocks = GenelCizim.TemelCizHepsi(structure, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();
            var block = blocks.Single(b => b.Name == "TEMEL PLANI");

            var outlines = block.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Temel").Select(p => p.ToPoints()).ToList();
            Assert.Equal(2, outlines.Count);
            Assert.All(outlines, o => Assert.Equal((0.1, 0.075), (System.Math.Round(o.Max(p => p.X) - o.Min(p => p.X), 6), System.Math.Round(o.Max(p => p.Y) - o.Min(p => p.Y), 6))));
            Assert.Equal(0.3, System.Math.Abs(outlines[1].Average(p => p.X) - outlines[0].Average(p => p.X)), 6);
            var axisA = block.Entities.OfType<Line>().Where(l => l.Layer?.Name == "EksenPlan").Single(l => l.Y1 == l.Y2);
            Assert.Equal(outlines[0].Average(p => p.Y), axisA.Y1, 6);
            Assert.True(System.Math.Min(axisA.X1, axisA.X2) < outlines.Min(o => o.Min(p => p.X)) && System.Math.Max(axisA.X1, axisA.X2) > outlines.Max(o => o.Max(p => p.X)));
            Assert.Equal(2, block.Entities.OfType<Text>().Count(t => t.text == "A"));
            var detail = Assert.Single(blocks, b => b.Name.EndsWith("(2 ADET)"));
            Assert.Equal(new[] { "1500", "2000", "2000", "500" }, detail.Entities.OfType<Dimension>().Select(d => d.Text).OrderBy(t => t, System.StringComparer.Ordinal));
            Assert.Contains(detail.Entities.OfType<PoliLine>(), p => System.Math.Abs(p.ToPoints().Max(q => q.X) - p.ToPoints().Min(q => q.X) - 0.2) < 1e-9);
        }

        // The same two footings with the one at x 6000 turned 30°: on the plan at 1/20 (5e-5 a
        // mm) its corners (1000, -750) and (1000, 750) about its middle stand turned, at
        // (1000 cos30 + 750 sin30, 1000 sin30 - 750 cos30) = (1241.03, -149.52) mm, i.e.
        // (0.0620513, -0.0074760), and (1000 cos30 - 750 sin30, 1000 sin30 + 750 cos30) =
        // (491.03, 1149.52) mm, i.e. (0.0245513, 0.0574760).
        [Fact]
        public void TurnedFootingIsTurnedOnThePlan()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            foreach (double x in new[] { 0.0, 6000.0 })
            {
                structure.Frames.Add(new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea, new FrameSteelMaterial("S235")));
                var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(x, 0, 0)) { RotateAngle = x > 0 ? (float)(System.Math.PI / 6) : 0 };
                footing.ShapeX.BT = 2000;
                footing.ShapeY.BT = 1500;
                footing.h1 = 500;
                structure.Elements.Add(footing);
            }

            var block = GenelCizim.TemelCizHepsi(structure, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).Single(b => b.Name == "TEMEL PLANI");

            var turned = block.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Temel").Select(p => p.ToPoints()).OrderBy(o => o.Average(p => p.X)).Last();
            var middle = new Vec2(turned.Average(p => p.X), turned.Average(p => p.Y));
            Assert.Contains(turned, p => p.Uzaklik(middle + new Vec2(0.0620513, -0.0074760)) < 1e-6);
            Assert.Contains(turned, p => p.Uzaklik(middle + new Vec2(0.0245513, 0.0574760)) < 1e-6);
        }

        // A strip footing (in mm) 6 m long under the columns of a 6 m portal, 1.2 m wide, its web
        // 0.4 wide (its base 0.3 and its web 0.5 high): at 1/20 its outline on the plan is 0.3 by
        // 0.06 with its middle line along it; its section, named A-A, is dimensioned 1200 wide,
        // 800 deep, 0.12 wide on the sheet at 1/10.
        [Fact]
        public void ContinuousFootingIsDrawnOnThePlanAndInSection()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            foreach (double x in new[] { 0.0, 6000.0 })
                structure.Frames.Add(new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea, new FrameSteelMaterial("S235")));
            structure.Elements.Add(new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) { B = 1200, B0 = 400, D2 = 300, D3 = 500 });

            var blocks = GenelCizim.TemelCizHepsi(structure, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            var plan = blocks.Single(b => b.Name == "TEMEL PLANI");
            var outline = Assert.Single(plan.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Temel")).ToPoints();
            Assert.Equal((0.3, 0.06), (System.Math.Round(outline.Max(p => p.X) - outline.Min(p => p.X), 6), System.Math.Round(outline.Max(p => p.Y) - outline.Min(p => p.Y), 6)));
            Assert.Contains(plan.Entities.OfType<Line>(), l => System.Math.Abs(System.Math.Abs(l.X2 - l.X1) - 0.3) < 1e-6 && System.Math.Abs(l.Y1 - outline.Average(p => p.Y)) < 1e-6);
            var section = Assert.Single(blocks, b => b.Name.StartsWith("SÜREKLİ TEMEL"));
            Assert.Equal(new[] { "1200", "800" }, section.Entities.OfType<Dimension>().Select(d => d.Text).OrderBy(t => t, System.StringComparer.Ordinal));
            Assert.Contains("KESİT A-A", section.Entities.OfType<Text>().Select(t => t.text));
            var sectionOutline = Assert.Single(section.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Temel")).ToPoints();
            Assert.Equal(0.12, sectionOutline.Max(p => p.X) - sectionOutline.Min(p => p.X), 9);
        }

        // The anchor layout of a column base (HEA200 column in mm, 2 x 2 M20 anchors: plate 322 x
        // 332, anchors 190 + 3 x 22 = 256 and 200 + 66 = 266 apart, holes 22) among the
        // connection drawings, at 1/10 on a sheet in metres: the plate 0.0322 x 0.0332 about
        // its middle, the four holes of radius 0.0011 at (±0.0128, ±0.0133), dimensioned in mm.
        // Two such bases are drawn once, counted 2; a third with M24 anchors (holes 26) apart.
        // The count names the anchors' default shape: M20, 20 diameters = 400 long; the joint's
        // view draws the four anchors' axes 0.04 long.
        [Fact]
        public void ColumnBaseAnchorLayoutIsDimensionedInMillimetres()
        {
            var structure = new Structure(false, true);
            foreach ((double x, int d) in new[] { (0.0, 20), (6000.0, 20), (12000.0, 24) })
            {
                var column = new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
                structure.Frames.Add(column);
                var columnbase = new ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 { Structure = structure };
                columnbase.SetDefaults();
                columnbase.Anchor = new ZENTEZO.Structures.Connections.Foundations.AnchorFoundBasePlateBox(d, 2, 2);
                columnbase.CreateConnection(new Frame[] { column }, new ZENTEZO.Structures.Connections.Foundations.CuboidConcreteElement { Height = 500 });
                if (!structure.Connections.Contains(columnbase)) structure.Connections.Add(columnbase);
            }
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var blocks = GenelCizim.BirlesCizHepsi(data, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            var joint = Assert.Single(blocks, b => b.Name.StartsWith("BİRLEŞİM") && b.Name.EndsWith("(2 ADET)"));
            Assert.Equal(4, joint.Entities.OfType<Line>().Count(l => l.Layer?.Name == "Eksen" && System.Math.Abs(new Vec2(l.X2 - l.X1, l.Y2 - l.Y1).Length - 0.04) < 1e-9));
            var layouts = blocks.Where(b => b.Name == "ANKRAJ YERLEŞİMİ").ToList();
            Assert.Equal(2, layouts.Count);
            var block = Assert.Single(layouts, b => b.Entities.OfType<Circle>().All(c => System.Math.Abs(c.R - 0.0011) < 1e-9));
            var plate = Assert.Single(block.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "LevhaDetay")).ToPoints();
            Assert.All(plate, p => Assert.Equal((0.0161, 0.0166), (System.Math.Round(System.Math.Abs(p.X), 9), System.Math.Round(System.Math.Abs(p.Y), 9))));
            var holes = block.Entities.OfType<Circle>().Select(c => (System.Math.Round(c.Point1.X, 9), System.Math.Round(c.Point1.Y, 9))).OrderBy(c => c).ToArray();
            Assert.Equal(new[] { (-0.0128, -0.0133), (-0.0128, 0.0133), (0.0128, -0.0133), (0.0128, 0.0133) }, holes);
            Assert.Equal(new[] { "256", "266", "322", "332" }, block.Entities.OfType<Dimension>().Select(d => d.Text).OrderBy(t => t, System.StringComparer.Ordinal));
            Assert.Contains("4 ANKRAJ M20 L=400", block.Entities.OfType<Text>().Select(t => t.text));
        }

        // Setting-out plan of footings at (0, 0), (6, 0) and (6, 5): beside the plan's overall
        // dimensions, their middles are dimensioned 6000 apart across the plan and 5000 up it.
        [Fact]
        public void FoundationSettingOutDimensionsTheFootingsMiddles()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            foreach ((double x, double y) in new[] { (0.0, 0.0), (6000.0, 0.0), (6000.0, 5000.0) })
            {
                structure.Frames.Add(new SteelColumn(new Vector3d(x, y, 0), new Vector3d(x, y, 4000), hea, new FrameSteelMaterial("S235")));
                structure.Elements.Add(new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(x, y, 0)));
            }

            var block = GenelCizim.TemelAplikasyon(structure, out _, new CizimOps(), "Firma").Paftalar().Single().Blocks.Single();

            var dims = block.Entities.OfType<Dimension>().Select(d => d.Text).ToList();
            Assert.Contains("6000", dims);
            Assert.Contains("5000", dims);
        }

        // Setting-out plan in mm of a column base (HEA200, 2 x 2 M20 anchors 256 and 266 apart,
        // holes 22; the section's height along X) on a footing 2000 x 1500, under grid lines x 0
        // and 12000, y 0 and 5000: the holes stand 256 apart across X and 266 up Y against the
        // footing's 2000 x 1500 on the sheet, their places dimensioned from the column's axis
        // (128, 128 and 133, 133); the building's area within the grid lines, 12 x 5 = 60 m², is
        // written under the plan.
        [Fact]
        public void SettingOutPlanPlacesTheAnchorsFromTheColumnsAxis()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0));
            footing.ShapeX.BT = 2000;
            footing.ShapeY.BT = 1500;
            footing.h1 = 500;
            structure.Elements.Add(footing);
            var columnbase = new ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 { Structure = structure };
            columnbase.SetDefaults();
            columnbase.Anchor = new ZENTEZO.Structures.Connections.Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            columnbase.CreateConnection(new Frame[] { column }, footing);
            if (!structure.Connections.Contains(columnbase)) structure.Connections.Add(columnbase);
            structure.AksSystem.AddGrids(new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(0, 0), new Vector2d(0, 5000), "1"), new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(12000, 0), new Vector2d(12000, 5000), "2"),
                new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(0, 0), new Vector2d(12000, 0), "A"), new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(0, 5000), new Vector2d(12000, 5000), "B"));

            var block = GenelCizim.TemelAplikasyon(structure, out _, new CizimOps(), "Firma").Paftalar().Single().Blocks.Single();

            var outline = Assert.Single(block.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Temel")).ToPoints();
            double mm = (outline.Max(p => p.X) - outline.Min(p => p.X)) / 2000;
            Assert.Equal(1500, (outline.Max(p => p.Y) - outline.Min(p => p.Y)) / mm, 6);
            var holes = block.Entities.OfType<Circle>().Where(c => c.Layer?.Name == "Birlesim").ToList();
            Assert.Equal(4, holes.Count);
            Assert.All(holes, c => Assert.Equal(11, c.R / mm, 6));
            Assert.Equal(new[] { 256.0, 266.0 }, new[] { holes.Max(c => c.Point1.X) - holes.Min(c => c.Point1.X), holes.Max(c => c.Point1.Y) - holes.Min(c => c.Point1.Y) }.Select(d => System.Math.Round(d / mm, 3)));
            Assert.Equal(new[] { 128.0, 128.0, 133.0, 133.0 }, block.Entities.OfType<Dimension>().Select(d => System.Math.Round((d.DefPoint2 - d.DefPoint1).Length / mm, 3)).Where(d => d < 150).OrderBy(d => d));
            Assert.Equal(60, TemelCizim.BinaFaydaliAlani(structure), 9);
            Assert.Contains(block.Entities.OfType<Text>(), t => t.text == "BİNA ALANI " + 60.ToString("0.00") + " m²");
            // The footing's detail: its plan, its section across X (2000 by 500), the anchors over
            // it 256 apart, each reaching its default length 20 · 20 = 400 down from the plate.
            var detail = GenelCizim.TemelCizHepsi(structure, out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).Single(b => b.Name.StartsWith("TEMEL ") && b.Name != "TEMEL PLANI");
            var lengths = detail.Entities.OfType<Dimension>().Select(d => (d.DefPoint2 - d.DefPoint1).Length).ToList();
            Assert.Equal("2000 1500 2000 500 256", string.Join(" ", lengths.Select(l => System.Math.Round(l / lengths.Max() * 2000, 3))));
            var anchors = detail.Entities.OfType<Line>().Where(l => l.Layer?.Name == "Eksen" && l.X1 == l.X2).Select(l => System.Math.Round(System.Math.Abs(l.Y2 - l.Y1) / lengths.Max() * 2000, 3));
            Assert.Equal(new[] { 400.0, 400.0 }, anchors);
        }

        // Views of a portal frame (HEA200 columns 4 m at x 0 and 6, the IPE200 beam on them): the
        // plan cut at +4 holds the beam alone, and so does the plan cut at +3.70 (the beam 300 mm
        // off it, within the 0.6 m default cut depth); the elevation along grid line A through
        // the frame its three members.
        [Fact]
        public void PlanAndAxisViewsHoldTheMembersWithinTheirCut()
        {
            var structure = PortalFrame();
            var data = new StrctDataHolder();
            data.YapiYukle(structure);
            var plan = GenelCizim.PlanCiz(-Vector3d.ZAxis, Vector3d.YAxis, new Genel.Plane(new Vec3(0, 0, 4000), new Vec3(0, 0, 1)));
            plan.Aciklama = "PLAN +4.00";
            var low = GenelCizim.PlanCiz(-Vector3d.ZAxis, Vector3d.YAxis, new Genel.Plane(new Vec3(0, 0, 3700), new Vec3(0, 0, 1)));
            low.Aciklama = "PLAN +3.70";
            var aks = GenelCizim.AksCiz(new ZENTEZO.Structures.Grids.GridLine(new Vector2d(0, 0), new Vector2d(6000, 0), "A"));

            var blocks = GenelCizim.BakisToplu(new List<GenelCizim.GenelCizimYonet> { plan, low, aks }, data, out _, "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            Assert.IsType<SteelBeam>(blocks.Single(b => b.Name == "PLAN +4.00").Frames.Single().YapElm);
            Assert.IsType<SteelBeam>(blocks.Single(b => b.Name == "PLAN +3.70").Frames.Single().YapElm);
            Assert.Equal(3, blocks.Single(b => b.Name == "AKS A").Frames.Count);
        }

        static T Alan<T>(object form, string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        // The drawing options dialog shows the options (scale 1/10) and, on OK, changes them; the
        // plan hint names the axis command and, answered "don't show again", turns itself off.
        [Fact]
        public void OptionsAndHintDialogsOpenAndApply()
        {
            var ops = new CizimOps();
            using (var form = ops.EditorForm())
            {
                form.Show();
                var kesit = Alan<System.Windows.Forms.TextBox>(form, "txtOlcekKesit");
                Assert.Equal("10", kesit.Text);
                kesit.Text = "20";
                Alan<System.Windows.Forms.Button>(form, "butOK").PerformClick();
            }
            Assert.Equal(0.05, ops.OlcekKesit, 9);

            using (var hint = new FIpucuGoster(FIpucuGoster.Ipucu.PlanCizim, 0))
            {
                hint.Show();
                Assert.Contains("\"AKS ÇİZİM\"", Alan<System.Windows.Forms.Label>(hint, "labPlan").Text);
                Alan<System.Windows.Forms.Button>(hint, "butTam").PerformClick();
            }
            Assert.False(GenelAyar.PlanIpucu);
        }

        // Editing a group of a block set at (10, 5) on its sheet: the group's line from (0, 0) to
        // (4, 0) is outlined where it stands on the sheet, (10, 5) to (14, 5); in arrow-snap mode
        // a line runs from the block's definition point to the cursor (3, 3).
        [Fact]
        public void EditedGroupIsOutlinedOnTheSheet()
        {
            var blok = new CadEditor.CizimBlok(null) { Orjin = new Vec2(10, 5) };
            var grp = new CadEditor.CizimBlok.YaziileTag { Parent = blok };
            grp.Entities.Add(blok.AEC.AddLine(new Vec2(0, 0), new Vec2(4, 0)));
            var edit = new DrawingEditor.SelectHelper(blok) { Target = grp, EditOkSnap = true };

            var marks = edit.EditIsaretOKS(new Vec2(float.MinValue, 0), new Vec2(3, 3), out bool draw);

            Assert.True(draw);
            Assert.Equal(new[] { new Vec2(10, 5), new Vec2(14, 5), new Vec2(14, 5), new Vec2(10, 5), new Vec2(10, 5) }, marks[0]);
            Assert.Equal(new[] { new Vec2(10, 5), new Vec2(3, 3) }, marks[1]);
        }
    }
}
