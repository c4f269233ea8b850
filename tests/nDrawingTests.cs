/*
 * Exercises the drawing, section and document code through xUnit facts, each building its own
 * DrawingBase, GerilmeAnaliz or DocBase and checking the results against values worked out by
 * hand. The DXF facts write group-code and value lines to uniquely named temporary files through
 * TempDxf and Entities. They load those files, save them, load them again, and delete every file
 * in a finally block whatever the outcome. The remaining facts cover entity selection, dimensions,
 * texts and rectangles, section properties and stresses from textbook formulas,
 * reinforced-concrete capacity from force equilibrium, and CSV and paged document output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Genel;
using GenelKesit;
using nDocument;
using nDrawing;
using Xunit;

namespace Tests
{
    public class nDrawingTests
    {
        /// <summary>
        /// A GUID in the name keeps facts that run in parallel from sharing a file; the caller owns
        /// the file and must delete it.
        /// </summary>
        static string TempDxf(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "ndrawing_" + Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(path, string.Join("\n", lines));
            return path;
        }

        /// <summary>
        /// A minimal HEADER section declaring a version the loader accepts, in contrast to the
        /// AC1009 header of the malformed-file fact.
        /// </summary>
        static readonly string[] Header = { "0", "SECTION", "2", "HEADER", "9", "$ACADVER", "1", "AC1015", "0", "ENDSEC" };

        /// <summary>
        /// Places the given entity pairs inside an ENTITIES section between Header and the closing
        /// ENDSEC and EOF pairs, so each fact lists only its entities.
        /// </summary>
        static string[] Entities(params string[] ents) =>
            Header.Concat(new[] { "0", "SECTION", "2", "ENTITIES" }).Concat(ents).Concat(new[] { "0", "ENDSEC", "0", "EOF" }).ToArray();

        /// <summary>
        /// Invariant culture keeps the decimal point a dot; under a culture such as Turkish, 2.5
        /// would be written 2,5 and the DXF would not parse.
        /// </summary>
        static string Num(double v) => v.ToString(CultureInfo.InvariantCulture);

        [Fact]
        public void DxfLoadedSavedAndLoadedAgainKeepsItsEntities()
        {
            // Each entity opens with group code 0 and its type, then 8 for the layer, 10/20/30 and
            // 11/21/31 for the points, 40 for the radius or height, and 1 for the text string.
            string src = TempDxf(Entities(
                "0", "LINE", "8", "Walls", "10", "0", "20", "0", "30", "0", "11", "10", "21", "5", "31", "0",
                "0", "LINE", "8", "Walls", "10", "10", "20", "5", "30", "0", "11", "2.5", "21", "-7.25", "31", "0",
                "0", "CIRCLE", "8", "0", "10", "4", "20", "3", "30", "0", "40", "1.5",
                "0", "TEXT", "8", "0", "10", "1", "20", "2", "30", "0", "40", "0.35", "1", "Kolon S1"));
            // The second file sits next to the first with a ".out.dxf" ending, so the finally
            // block can delete both.
            string again = Path.ChangeExtension(src, ".out.dxf");
            try
            {
                DrawingBase first = new DrawingBase();
                // The facts expect LoadDXF to return null for a file that loads and an error
                // message otherwise.
                Assert.Null(DrawingBase.LoadDXF(src, first));

                // The model's Y axis points the other way to DXF's: Y values come in negated.
                Line[] lines = first.Entities.OfType<Line>().ToArray();
                // Two LINE entities were written, and OfType keeps their file order, so lines[0]
                // is the first one.
                Assert.Equal(2, lines.Length);
                // The file gives (0,0)-(10,5), and the model holds (0,0)-(10,-5).
                Assert.Equal(new[] { 0.0, 0, 10, -5 }, new[] { lines[0].X1, lines[0].Y1, lines[0].X2, lines[0].Y2 });
                Assert.Equal("Walls", lines[0].LayerName);
                Circle circle = first.Entities.OfType<Circle>().Single();
                // Centre (4,3) in the file becomes (4,-3) in the model.
                Assert.Equal(new Vec2(4, -3), circle.Point1);
                Assert.Equal(1.5, circle.R);
                Text text = first.Entities.OfType<Text>().Single();
                Assert.Equal("Kolon S1", text.text);

                Assert.True(first.SaveDXF(again));
                DrawingBase second = new DrawingBase();
                Assert.Null(DrawingBase.LoadDXF(again, second));

                // After the round trip, the reloaded drawing must hold the same entity types in
                // the same order.
                Assert.Equal(first.Entities.Select(e => e.GetType()), second.Entities.Select(e => e.GetType()));
                Line[] lines2 = second.Entities.OfType<Line>().ToArray();
                // The coordinates match the first load exactly, which shows that saving flips Y
                // back before the reload flips it again.
                for (int i = 0; i < lines.Length; i++)
                    Assert.Equal(new[] { lines[i].X1, lines[i].Y1, lines[i].X2, lines[i].Y2, }, new[] { lines2[i].X1, lines2[i].Y1, lines2[i].X2, lines2[i].Y2 });
                // Checking the second line shows the layer name survives for more than the first
                // entity.
                Assert.Equal("Walls", lines2[1].LayerName);
                Circle circle2 = second.Entities.OfType<Circle>().Single();
                Assert.Equal(circle.Point1, circle2.Point1);
                Assert.Equal(circle.R, circle2.R);
                Text text2 = second.Entities.OfType<Text>().Single();
                Assert.Equal(text.text, text2.text);
                Assert.Equal(text.Point1, text2.Point1);
                Assert.Equal(text.Height, text2.Height);
            }
            finally
            {
                File.Delete(src);
                File.Delete(again);
            }
        }

        // "DXF open..." then "DXF save..." of 1000 lines, past the 15000 slots the writer starts
        // with (22 a line): all 1000 saved and read back, the last from (999, 0) to (999, -10).
        [Fact]
        public void DxfOfAThousandLinesSavesAndReopens()
        {
            // Line i runs from (i,0) to (i,10) in the file, which becomes (i,0)-(i,-10) in the
            // model.
            string src = TempDxf(Entities(Enumerable.Range(0, 1000).SelectMany(i => new[] { "0", "LINE", "8", "0", "10", Num(i), "20", "0", "30", "0", "11", Num(i), "21", "10", "31", "0" }).ToArray()));
            string again = Path.ChangeExtension(src, ".out.dxf");
            try
            {
                DrawingBase first = new DrawingBase();
                Assert.Null(DrawingBase.LoadDXF(src, first));
                Assert.True(first.SaveDXF(again));
                DrawingBase second = new DrawingBase();
                Assert.Null(DrawingBase.LoadDXF(again, second));
                Line[] lines = second.Entities.OfType<Line>().ToArray();
                Assert.Equal(1000, lines.Length);
                // Index 999 checks both that the last line survived and that the file order was
                // kept.
                Assert.Equal(new[] { 999.0, 0, 999, -10 }, new[] { lines[999].X1, lines[999].Y1, lines[999].X2, lines[999].Y2 });
            }
            finally
            {
                File.Delete(src);
                File.Delete(again);
            }
        }

        // An open polyline (0,0)-(10,0)-(10,5) saved as DXF and read back keeps all three
        // vertices, its last one included, and stays open.
        [Fact]
        public void OpenPolylineSavedAsDxfKeepsItsLastVertex()
        {
            // This drawing is built in code rather than loaded, so the save path is tested on its
            // own.
            DrawingBase d = new DrawingBase();
            // The leading false matches the Closed check below; the three points follow.
            d.PoliLines.Add(false, new Vec2(0, 0), new Vec2(10, 0), new Vec2(10, 5));
            string path = Path.Combine(Path.GetTempPath(), "ndrawing_" + Guid.NewGuid().ToString("N") + ".dxf");
            try
            {
                // Uses the overload with an explicit SupportedDxfSave format, unlike the other
                // facts, which call the default one.
                Assert.True(d.SaveDXF(path, SupportedDxfSave.DXF2000v3));
                DrawingBase again = new DrawingBase();
                Assert.Null(DrawingBase.LoadDXF(path, again));
                Assert.Equal(new[] { new Vec2(0, 0), new Vec2(10, 0), new Vec2(10, 5) }, again.Entities.OfType<PoliLine>().Single().Points);
                Assert.False(again.Entities.OfType<PoliLine>().Single().Closed);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MalformedOrTooOldDxfIsReportedNotLoaded()
        {
            // A group code that is no number, a value that is no number, and an R12 file.
            string badCode = TempDxf(Entities("0", "LINE", "8", "0", "1O", "0", "20", "0", "11", "1", "21", "1"));
            // The Y value of the centre, "three", is no number.
            string badValue = TempDxf(Entities("0", "CIRCLE", "8", "0", "10", "4", "20", "three", "40", "1"));
            // This file has no ENTITIES section, so the rejection can come only from the AC1009
            // version in its header.
            string old = TempDxf("0", "SECTION", "2", "HEADER", "9", "$ACADVER", "1", "AC1009", "0", "ENDSEC", "0", "EOF");
            try
            {
                DrawingBase d = new DrawingBase();
                string e1 = DrawingBase.LoadDXF(badCode, d);
                // The message must name the problem and quote the offending token, and no line
                // from the bad file may be left behind in the drawing.
                Assert.Contains("group code", e1);
                Assert.Contains("1O", e1);
                Assert.Empty(d.Entities.OfType<Line>());

                string e2 = DrawingBase.LoadDXF(badValue, new DrawingBase());
                Assert.Contains("three", e2);

                Assert.StartsWith("Non compatibile", DrawingBase.LoadDXF(old, new DrawingBase()));
            }
            finally
            {
                File.Delete(badCode);
                File.Delete(badValue);
                File.Delete(old);
            }
        }

        [Fact]
        public void TextIsPickedByAWindowAroundItOrACrossingWindowThatCutsIt()
        {
            // "Kolon S1" one unit high at (10,10) takes up about x 10..16, y 10..11.
            Text t = new DrawingBase().Texts.Add(10, 10, "Kolon S1");
            // With height 1, the text spans about x 10 to 16 and y 10 to 11.
            t.Height = 1;
            Vec2[] around = { new Vec2(0, 0), new Vec2(100, 0), new Vec2(100, 100), new Vec2(0, 100) };
            // The right edge at x = 11 crosses the text, so this window neither contains it fully
            // nor misses it.
            Vec2[] cut = { new Vec2(0, 0), new Vec2(11, 0), new Vec2(11, 100), new Vec2(0, 100) };
            Vec2[] away = { new Vec2(50, 50), new Vec2(60, 50), new Vec2(60, 60), new Vec2(50, 60) };

            // On a pick, Select returns ResultSelected; on a miss, the next assert expects the
            // command it was given to come back.
            Assert.Equal(Entity.SelectCommand.ResultSelected, t.Select(around, Entity.SelectCommand.WINDOW, false));
            // A window that only cuts the text drops it; a crossing window that cuts it picks it.
            Assert.Equal(Entity.SelectCommand.WINDOW, t.Select(cut, Entity.SelectCommand.WINDOW, false));
            Assert.False(t.Selected);
            Assert.Equal(Entity.SelectCommand.ResultSelected, t.Select(cut, Entity.SelectCommand.CROSSING, true));
            // Clears the earlier pick, so the check that follows sees only what the far window
            // does.
            t.Selected = false;
            // This window spans x and y 50 to 60, well clear of the text, so even a crossing
            // window must not pick it.
            t.Select(away, Entity.SelectCommand.CROSSING, true);
            Assert.False(t.Selected);
        }

        // Moving both definition points and the text position of a dimension in one call sets
        // the two definition points to the new places.
        [Fact]
        public void DimensionPointsChangedWithItsTextPosition()
        {
            // Definition points (0,0) and (10,0), with the text at (5,2).
            Dimension dim = new DrawingBase().Dimensions.AddAligned(new Vec2(0, 0), new Vec2(10, 0), new Vec2(5, 2));
            // ChangePoint takes pairs of a point kind and its new position; here three pairs are
            // moved at once.
            dim.ChangePoint(Dimension.Points.Def1, new Vec2(1, 1), Dimension.Points.Def2, new Vec2(12, 1), Dimension.Points.TextPos, new Vec2(6, 4));
            Assert.Equal(new Vec2(1, 1), dim.DefPoint1);
            Assert.Equal(new Vec2(12, 1), dim.DefPoint2);
        }

        [Fact]
        public void TextsAndCirclesOfADrawingWithLinesCountAndIndexOnlyTheirOwn()
        {
            // A line, a text and a circle: one text and one circle, each found at index 0.
            DrawingBase d = new DrawingBase();
            // The line is added first, so the text and circle are not first among all entities,
            // yet each must be index 0 in its own collection.
            d.Lines.Add(0, 0, 10, 0);
            Text t = d.Texts.Add(1, 1, "Kolon S1");
            // This overload takes a System.Drawing PointF centre and a radius of 2.
            Circle c = d.Circles.Add(new PointF(5, 5), 2);
            Assert.Equal(1, d.Texts.Count);
            Assert.Same(t, d.Texts[0]);
            Assert.Equal(1, d.Circles.Count);
            Assert.Same(c, d.Circles[0]);
        }

        [Fact]
        public void TextTurnedKeepsItsHeight()
        {
            // Turning a bottom-left text a quarter turn moves its base point, not its size.
            Text t = new DrawingBase().Texts.Add(10, 10, "Kolon S1");
            t.Height = 2.5f;
            t.Just = Text.Justify.BottomLeft;
            // A quarter turn; the two flags are passed as false.
            t.ChangeTxtRot(Math.PI / 2, false, false);
            // The height must come back exactly 2.5, not rescaled by the turn.
            Assert.Equal(2.5f, t.Height);
        }

        [Fact]
        public void RectangleAlongASlopedSegmentKeepsItsSlope()
        {
            // (0,0)-(3,4) is 5 long along (0.6, 0.8); a width of 2 puts the corners 1 to each
            // side along (-0.8, 0.6).
            PoliLine p = new DrawingBase().PoliLines.AddRectange(new Vec2(0, 0), new Vec2(3, 4), 2);
            // Corners are each end ± 1·(-0.8, 0.6): (0,0) gives (-0.8,0.6) and (0.8,-0.6); (3,4)
            // gives (2.2,4.6) and (3.8,3.4). Sorted by X, that is the order listed.
            double[][] expected = { new[] { -0.8, 0.6 }, new[] { 0.8, -0.6 }, new[] { 2.2, 4.6 }, new[] { 3.8, 3.4 } };
            // Sorting by X makes the check independent of the order in which the polyline lists
            // its vertices.
            double[][] corners = p.ToPoints().Select(v => new[] { v.X, v.Y }).OrderBy(v => v[0]).ToArray();
            Assert.Equal(4, corners.Length);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(expected[i][0], corners[i][0], 6);
                Assert.Equal(expected[i][1], corners[i][1], 6);
            }
        }

        [Fact]
        public void RectangularSectionPropertiesMatchHandValues()
        {
            // b = 0.3, h = 0.5, placed away from the origin: A = bh, I = bh³/12, W = bh²/6,
            // S = bh²/8 (half section about the centroid), Wpl = bh²/4.
            double b = 0.3, h = 0.5;
            // CalcMekOz must run after all AddProfil calls and before any property is read;
            // MekOzHesaplandi reports that it ran.
            var ga = new Mukavemet.GerilmeAnaliz();
            // The four corners are given counterclockwise from (2,1), so the rectangle lies away
            // from the origin.
            ga.AddProfil(new Vec2(2, 1), new Vec2(2 + b, 1), new Vec2(2 + b, 1 + h), new Vec2(2, 1 + h));
            ga.CalcMekOz();

            Assert.True(ga.MekOzHesaplandi);
            Assert.False(ga.HataliMekOz);
            // With b = 0.3 and h = 0.5: A = 0.15, Ix = 0.003125, Iy = 0.001125, W = 0.0125, S =
            // 0.009375, Wpl = 0.01875.
            Assert.Equal(b * h, ga.Area, 6);
            Assert.Equal(b * h * h * h / 12, ga.IxAgMerk, 6);
            Assert.Equal(h * b * b * b / 12, ga.IyAgMerk, 6);
            Assert.Equal(b * h * h / 6, ga.WxElasMomPnt, 6);
            Assert.Equal(b * h * h / 8, ga.SxAgMerk, 6);
            Assert.Equal(b * h * h / 4, ga.WxPlasAgMerk, 6);
            Assert.Equal(h, ga.Yuk, 6);
            // The centroid X of 2.15, checked to nine places, confirms the properties are taken
            // about the centroid and not the origin.
            Assert.Equal(new Vec2(2 + b / 2, 1 + h / 2).X, ga.AgMerk.X, 9);
        }

        [Fact]
        public void TeeSectionOfPlatesUsesItsOwnCentroid()
        {
            // Flange 0.2 × 0.02 on a web 0.02 × 0.18: the centroid lies above mid-height and the
            // inertia adds each plate's own part and A·d².
            var ga = new Mukavemet.GerilmeAnaliz();
            // This overload adds a plate along a line with a thickness. The flange centreline at y
            // = 0.19 spans 0.18 to 0.2, and the web at x = 0.1 runs from 0 to 0.18.
            ga.AddProfil(new Vec2f(0, 0.19f), new Vec2f(0.2f, 0.19f), 0.02f);
            ga.AddProfil(new Vec2f(0.1f, 0), new Vec2f(0.1f, 0.18f), 0.02f);
            ga.CalcMekOz();

            double Af = 0.2 * 0.02, Aw = 0.02 * 0.18, A = Af + Aw;
            // Af = 0.004 and Aw = 0.0036 give A = 0.0076 and yc = 0.001084 / 0.0076 ≈ 0.14263.
            double yc = (Af * 0.19 + Aw * 0.09) / A;
            double I = 0.2 * Math.Pow(0.02, 3) / 12 + Af * Math.Pow(0.19 - yc, 2) + 0.02 * Math.Pow(0.18, 3) / 12 + Aw * Math.Pow(0.09 - yc, 2);
            Assert.Equal(A, ga.Area, 6);
            // Ust is the distance from the centroid to the top, 0.2 − 0.14263 ≈ 0.05737. Fewer
            // places are checked because the plates are given in float.
            Assert.Equal(0.2 - yc, ga.Ust, 5);
            Assert.Equal(I, ga.IxAgMerk, 8);
        }

        [Fact]
        public void DesignCutAtCentroidGivesShearStressOfRectangle()
        {
            // τmax = 1.5·V/(b·h) at the centroid; σ = M·y/I at the top.
            double b = 0.3, h = 0.5;
            var ga = new Mukavemet.GerilmeAnaliz();
            ga.AddProfil(new Vec2(0, 0), new Vec2(b, 0), new Vec2(b, h), new Vec2(0, h));
            // CalcMekOzANDDsgn computes the section properties and also fills TasarSatir with
            // design cuts, reported by DsgnHesaplandi.
            ga.CalcMekOzANDDsgn();

            Assert.True(ga.DsgnHesaplandi);
            // The section spans y 0 to 0.5, so a cut at PositionY near 0 shows that positions are
            // measured from the centroid; Single requires exactly one such cut.
            var merkez = ga.TasarSatir.Single(k => Math.Abs(k.PositionY) < 1e-6);
            // V = 100 over A = 0.15 gives τmax = 1.5 · 100 / 0.15 = 1000.
            Assert.Equal(1.5 * 100 / (b * h), merkez.Vy2SigABS(100), 2);
            var ust = ga.TasarSatir.OrderBy(k => k.PositionY).Last();
            // The highest cut is the top fibre, where M = 50 gives σ = 50 / 0.0125 = 4000 and the
            // shear falls to zero.
            Assert.Equal(50 / (b * h * h / 6), ust.Mx2SigABS(50), 1);
            Assert.Equal(0, ust.Vy2SigABS(100), 3);
        }

        [Fact]
        public void BeamCapacityIsTensionForceTimesLeverArm()
        {
            // 0.3 × 0.5 beam, 3Ø16 at 0.05 from the bottom, no axial force, top in compression:
            // T = As·fyd, a = T/(0.85·fcd·b), M = T·(d − a/2).
            double b = 0.3, h = 0.5, d = 0.45, fcd = 20000, fyd = 365000;
            var kesit = new List<Vec2> { new Vec2(0, 0), new Vec2(b, 0), new Vec2(b, h), new Vec2(0, h) };
            // The steel model gets fyd/2e8, which is 0.001825 here, together with 0.1 and fyd.
            var celik = Betonarme.CelikModel2D(fyd / 2e8, 0.1, fyd);
            // FiD is indexed by bar diameter, so FiD[16] is the area of one bar.
            double As = 3 * Betonarme.FiD[16];

            // The arguments are the section outline, one bar at (0.15, 0.05), its area, the steel
            // model, 0.0035, fcd, an axial force of 0 and the direction (0,1). The asserts read
            // the moment from X and the axial force from Y of the returned Vec4.
            Vec4 r = Betonarme.KesitKap(kesit, new[] { new Vec2(0.15, h - d) }, new[] { As }, celik, 0.0035, fcd, 0, new Vec2(0, 1));

            // Here 0.85 · fcd · b = 0.85 · 20000 · 0.3 = 5100, so a = T / 5100.
            double T = As * fyd, a = T / (0.85 * fcd * b);
            Assert.Equal(0, r.Y, 2);
            Assert.Equal(T * (d - a / 2), r.X, 1);
            // DemirAlanGerekli run backwards on the same moment must return the area that produced
            // it.
            Assert.Equal(As, Betonarme.DemirAlanGerekli(T * (d - a / 2), d, b, fcd, fyd), 7);
        }

        [Fact]
        public void ColumnInFullTensionCarriesItsBarsAtYield()
        {
            // 0.4 × 0.4 column, 4Ø20 in the corners 0.05 in: under N = −As·fyd every bar yields in
            // tension, the concrete carries nothing and, the bars being symmetric, M = 0.
            double fcd = 20000, fyd = 365000;
            var kesit = new List<Vec2> { new Vec2(0, 0), new Vec2(0.4, 0), new Vec2(0.4, 0.4), new Vec2(0, 0.4) };
            // The bars are symmetric about both axes, so their moments cancel.
            var bars = new[] { new Vec2(0.05, 0.05), new Vec2(0.35, 0.05), new Vec2(0.35, 0.35), new Vec2(0.05, 0.35) };
            double As = 4 * Betonarme.FiD[20];

            // Each bar gets a quarter of As, and the axial force is −As·fyd, the tension the bars
            // give when all of them yield.
            Vec4 r = Betonarme.KesitKap(kesit, bars, Enumerable.Repeat(As / 4, 4).ToArray(), Betonarme.CelikModel2D(fyd / 2e8, 0.1, fyd), 0.0035, fcd, -As * fyd, new Vec2(0, 1));

            Assert.Equal(-As * fyd, r.Y, 1);
            Assert.Equal(0, r.X, 3);
        }

        [Fact]
        public void DocumentIsWrittenAsCsvAndAddsUp()
        {
            // Three items go in: a heading, a paragraph and a two-row table.
            DocBase doc = new DocBase();
            doc.AddHeading(1, "Kesit");
            doc.Add("Kontrol yapıldı");
            doc.Add(new List<string[]> { new[] { "A", "Ix" }, new[] { "0.15", "0.003125" } }, 1);
            // GetTempFileName creates an empty file, which the CSV writer fills.
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(doc.GenerateExcelCSVDoc(file, new[] { ";" }, false, false));
                // The heading and paragraph come out as plain lines, and the table cells are
                // joined by the ";" separator.
                Assert.Equal(new[] { "Kesit", "Kontrol yapıldı", "A;Ix", "0.15;0.003125" }, File.ReadAllLines(file));
            }
            finally { File.Delete(file); }
            // One document holds three items, so doc + doc gives 6 and 3 * doc gives 9.
            Assert.Equal(6, (doc + doc).Count);
            Assert.Equal(9, (3 * doc).Count);
        }

        [Fact]
        public void DocumentIsLaidOutOnPagesAndShownInDocView()
        {
            DocBase doc = new DocBase();
            doc.AddHeading(1, "Kesit hesabı");
            // 120 paragraphs are more than one page can hold, so the layout must start a second
            // page.
            for (int i = 0; i < 120; i++) doc.Add("Satır " + i + ": kesit kontrolü yapıldı, gerilmeler sınırın altında.");
            doc.Add(new List<string[]> { new[] { "A", "Ix" }, new[] { "0.15", "0.003125" } }, 1);

            // ShowDoc returns the form, and using disposes of it at the end of the fact.
            using (Form f = doc.ShowDoc(2))
            {
                // Processes pending messages so the form can lay out and paint before its pages
                // and pixels are read.
                Application.DoEvents();
                // The cast to DocBase.DocForm reaches the DocView inside the form.
                DocView view = ((DocBase.DocForm)f).View;
                Assert.True(doc.PageCount > 1);
                Assert.Equal(0, view.CurrentPage);

                using (Bitmap bmp = new Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    int dark = 0;
                    // Every second pixel is sampled, and any with brightness below 0.3 counts as
                    // dark; at least one dark pixel shows that text was drawn.
                    for (int x = 0; x < bmp.Width; x += 2)
                        for (int y = 0; y < bmp.Height; y += 2)
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) dark++;
                    Assert.True(dark > 0);
                }
            }
        }
    }
}
