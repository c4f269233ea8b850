using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Tools.CadConverters;
using static Tests.WindowModelTests;

namespace Tests
{
    /// <summary>
    /// The Create menu's purlins, space purlin, space truss, space beamer, beam group and braces,
    /// each through the calls its menu item makes (StructuralDesignMainWindow.Jobs.cs) on a model
    /// of File > New (mm) whose members come from CAD lines (Tools > CAD lines to beams / columns:
    /// IPE80, 764.34 mm² in the table, of the model's S235, 78.5 kN/m³), then File > Save and
    /// Open and Analysis > Linear static on the opened model: the DEAD case's self weight comes
    /// back as the sum of the vertical reactions (the members' sections give their areas within
    /// 0.1 % of the table's: IPE160 2009.13 mm², the default 100 x 100 x 4 tube 1536 - (4 - π)
    /// (8² - 4²) = 1494.80 mm², a 16 mm rod 201.06 mm²).
    /// </summary>
    public class CreatePurlinsAndBracesTests : System.IDisposable
    {
        const double Steel = 78500e-9; // N/mm³

        public void Dispose() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

        // File > New: the window's model, the documents' current one.
        static Structure New()
        {
            var structure = new Structure();
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            return structure;
        }

        static Frame[] Beams(Structure structure, params LinedEntityCad[] lines)
        {
            new ConverterManager(structure).ConvertBeams(lines, true, default);
            return LoadsToAnalysisTests.Held(structure.Elements.OfType<Beam>().ToArray<Frame>());
        }

        static Frame[] Columns(Structure structure, double height, params (double x, double y)[] feet)
        {
            new ConverterManager(structure).ConvertColumn(feet.Select(f => Cad(f.x, f.y, 0, f.x, f.y, height)).ToArray(), true, default);
            return LoadsToAnalysisTests.Held(structure.Elements.OfType<Column>().ToArray<Frame>());
        }

        // File > Save and Open as the window does; the opened model becomes the current one.
        static Structure SaveAndOpen(Structure structure)
        {
            var opened = ModelSavingTests.SavedAndOpened(structure);
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = opened;
            return opened;
        }

        static ((double, double, double), (double, double, double))[] Ends(System.Collections.Generic.IEnumerable<Frame> frames) => frames.Select(f => (P(f.Start), P(f.End))).OrderBy(e => e).ToArray();

        // Purlins between two beams 4 m long, 6 m apart at 3000 (x 0 and 6000): in the group's 4
        // panels, 5 IPE160 purlins 1000 apart (y 0 to 4000), each between the beams' flange
        // edges (46 / 2 = 23 in), x 23 to 5977, and a rod at mid-span between each two, x 3000.
        // Weight: 2 × 4000 × 764.34 + 5 × 5954 × 2009.13 + 4 × 1000 × 201.06 = 66.73e6 mm³, 5238.4 N.
        // The space purlin between them, top chords 400 apart, 500 deep, 3 panels: on each of the
        // 5 lines 2 top chords, 4 struts, 3 top diagonals, 12 bottom diagonals and 2 bottom chords
        // (23), the first line's bottom nodes 500 under its panels' middles, x 23 + 5954 / 6 ×
        // (1, 3, 5) = 1015.33, 3000, 4984.67 at z 2500; 24650.5 N with its tubes (4 × 400 + 3 ×
        // 2024.57 + 12 × 1129.04 + 2 × 1984.67 a line).
        [Fact]
        public void PurlinsAndSpacePurlinLieBetweenTheTwoBeams()
        {
            var structure = New();
            var beams = Beams(structure, Cad(0, 0, 3000, 0, 4000, 3000), Cad(6000, 0, 3000, 6000, 4000, 3000));

            StructuralDesignJobs.AddStructuralObjects(new Purlin(beams));

            var opened = SaveAndOpen(structure);
            var purlin = opened.StructureGroups.OfType<Purlin>().Single();
            Assert.Equal(new[] { 0.0, 1000, 2000, 3000, 4000 }.Select(y => ((23.0, y, 3000.0), (5977.0, y, 3000.0))), Ends(purlin.GetGroupFrames()));
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal("IPE160", f.Section.SectionName));
            var rods = purlin.Elements.OfType<Frame>().Except(purlin.GetGroupFrames());
            Assert.Equal(new[] { 0.0, 1000, 2000, 3000 }.Select(y => ((3000.0, y, 3000.0), (3000.0, y + 1000, 3000.0))), Ends(rods));
            Assert.Equal(5238.4, LoadsToAnalysisTests.Solve(opened, "DEAD")[0], 5238.4 * 1e-3);

            structure = New();
            beams = Beams(structure, Cad(0, 0, 3000, 0, 4000, 3000), Cad(6000, 0, 3000, 6000, 4000, 3000));

            StructuralDesignJobs.AddSpacePurlin(beams, 400, 500, 3);

            opened = SaveAndOpen(structure);
            var space = opened.StructureGroups.OfType<SpacePurlin>().Single();
            Assert.Equal(5 * 23, space.GetGroupFrames().Length);
            var bottom = space.GetGroupFrames().SelectMany(f => new[] { f.Start, f.End }).Where(p => p.z < 2999 && System.Math.Abs(p.y) < 1e-6).Select(p => System.Math.Round(p.x, 2)).Distinct().OrderBy(x => x);
            Assert.Equal(new[] { 1015.33, 3000, 4984.67 }, bottom);
            Assert.Equal(24650.5, LoadsToAnalysisTests.Solve(opened, "DEAD")[0], 24650.5 * 1e-3);
        }

        // Four IPE80 columns 3000 high at the corners of a 6 m square, the DXF's two lines along
        // its sides y 0 and y 6000 at their heads selected. The space truss 1000 deep in 2 panels
        // a side: 12 bottom chords of 3000 on the 3 x 3 grid at z 3000, a top node over each
        // cell's middle at (1500 or 4500, 1500 or 4500, 4000), 4 top chords of 3000 joining them
        // and 16 diagonals of √(1500² + 1500² + 1000²) = 2345.21 down to the cells' corners, 32
        // tubes, and its sheeting over the square; 4 × 3000 × 764.34 + (16 × 3000 + 16 ×
        // 2345.21) × 1494.80 = 137.01e6 mm³, 10755.4 N. The space beamer in 2 panels a side: its
        // 12 tubes of 3000 on the grid; 4 × 3000 × 764.34 + 12 × 3000 × 1494.80, 4944.3 N.
        [Fact]
        public void SpaceTrussAndSpaceBeamerStandOverTheSelectedCadLines()
        {
            var structure = New();
            Columns(structure, 3000, (0, 0), (6000, 0), (0, 6000), (6000, 6000));
            var lines = new[] { Cad(0, 0, 3000, 6000, 0, 3000), Cad(0, 6000, 3000, 6000, 6000, 3000) };

            StructuralDesignJobs.AddSpaceTruss(lines, 1000, 2);

            var opened = SaveAndOpen(structure);
            var truss = opened.StructureGroups.OfType<SpaceTruss>().Single();
            var frames = truss.Elements.OfType<Frame>().ToArray();
            Assert.Equal(32, frames.Length);
            Assert.Equal(12, frames.Count(f => P(f.Start).Item3 == 3000 && P(f.End).Item3 == 3000 && System.Math.Round(f.Length, 3) == 3000));
            Assert.Equal(4, frames.Count(f => P(f.Start).Item3 == 4000 && P(f.End).Item3 == 4000 && System.Math.Round(f.Length, 3) == 3000));
            Assert.Equal(16, frames.Count(f => System.Math.Round(f.Length, 2) == 2345.21));
            Assert.Equal(new[] { (1500.0, 1500.0, 4000.0), (1500.0, 4500.0, 4000.0), (4500.0, 1500.0, 4000.0), (4500.0, 4500.0, 4000.0) }, frames.SelectMany(f => new[] { f.Start, f.End }).Select(P).Where(p => p.Item3 == 4000).Distinct().OrderBy(p => p));
            Assert.Equal(4, truss.Elements.OfType<Sheeting>().Single().Vertices.Length);
            Assert.Equal(10755.4, LoadsToAnalysisTests.Solve(opened, "DEAD")[0], 10755.4 * 1e-3);

            structure = New();
            Columns(structure, 3000, (0, 0), (6000, 0), (0, 6000), (6000, 6000));

            StructuralDesignJobs.AddSpaceBeamer(lines, 2);

            opened = SaveAndOpen(structure);
            var beamer = opened.StructureGroups.OfType<SpaceBeamer>().Single();
            Assert.Equal(12, beamer.Frames.Length);
            Assert.All(beamer.Frames, f => Assert.Equal((3000.0, 3000.0, 3000.0), (System.Math.Round(f.Length, 3), P(f.Start).Item3, P(f.End).Item3)));
            Assert.Equal(4944.3, LoadsToAnalysisTests.Solve(opened, "DEAD")[0], 4944.3 * 1e-3);
        }

        // Four IPE80 columns 4000 high at the corners of a 6 m square under four IPE80 beams at
        // their heads; the beams along X (y 0 and 6000) selected and made a beam group: its two
        // steel beams stand on their lines, the selected ones leave the model (8 members). Braces
        // between the columns at x 0 and 6000 (y 0), each family in turn on such a frame: X, the
        // two diagonals (0,0,0)-(6000,0,4000) and (6000,0,0)-(0,0,4000), √(6000² + 4000²) =
        // 7211.10 long; diagonal, the first of them; up to the top's middle (3000,0,4000) from
        // the feet, down to the bottom's middle (3000,0,0) from the heads, 5000 long each. Weight:
        // 40000 × 764.34 for the frame and 14422.21, 7211.10, 10000, 10000 × 1494.80 of tube:
        // 4092.4, 3246.2, 3573.4 and 3573.4 N. A beam group of three beams 3000 apart keeps the
        // middle one on its line, one of a single beam stands on it.
        [Fact]
        public void BeamGroupAndBracesStandOnTheSelectedFrame()
        {
            var braces = new[]
            {
                (new[] { ((0.0, 0.0, 0.0), (6000.0, 0.0, 4000.0)), ((6000.0, 0.0, 0.0), (0.0, 0.0, 4000.0)) }, 4092.4),
                (new[] { ((0.0, 0.0, 0.0), (6000.0, 0.0, 4000.0)) }, 3246.2),
                (new[] { ((0.0, 0.0, 0.0), (3000.0, 0.0, 4000.0)), ((6000.0, 0.0, 0.0), (3000.0, 0.0, 4000.0)) }, 3573.4),
                (new[] { ((0.0, 0.0, 4000.0), (3000.0, 0.0, 0.0)), ((6000.0, 0.0, 4000.0), (3000.0, 0.0, 0.0)) }, 3573.4),
            };
            for (int family = 0; family < braces.Length; family++)
            {
                var structure = New();
                var columns = Columns(structure, 4000, (0, 0), (6000, 0), (0, 6000), (6000, 6000));
                var beams = Beams(structure, Cad(0, 0, 4000, 6000, 0, 4000), Cad(0, 6000, 4000, 6000, 6000, 4000), Cad(0, 0, 4000, 0, 6000, 4000), Cad(6000, 0, 4000, 6000, 6000, 4000));

                StructuralDesignJobs.AddBeamGroup(beams.Where(b => b.Start.y == b.End.y).ToArray());
                StructuralDesignJobs.AddBraces(new[] { columns.Single(c => c.Start == new Vector3d(0, 0, 0)), columns.Single(c => c.Start == new Vector3d(6000, 0, 0)) }, family);

                var opened = SaveAndOpen(structure);
                Assert.Equal(8 + braces[family].Item1.Length, opened.Elements.Count());
                var group = opened.StructureGroups.OfType<BeamGroup>().Single();
                Assert.Equal(new[] { ((0.0, 0.0, 4000.0), (6000.0, 0.0, 4000.0)), ((0.0, 6000.0, 4000.0), (6000.0, 6000.0, 4000.0)) }, Ends(group.Elements.OfType<Frame>()));
                var brace = opened.StructureGroups.OfType<ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroup>().Single();
                Assert.Equal(braces[family].Item1.OrderBy(e => e), Ends(brace.Elements.OfType<Frame>()));
                Assert.Equal(braces[family].Item2, LoadsToAnalysisTests.Solve(opened, "DEAD")[0], braces[family].Item2 * 1e-3);
            }
            var three = StructuralDesignJobs.AddBeamGroup(Beams(New(), Cad(0, 0, 4000, 6000, 0, 4000), Cad(0, 3000, 4000, 6000, 3000, 4000), Cad(0, 6000, 4000, 6000, 6000, 4000)));
            Assert.Equal(new[] { 0.0, 3000, 6000 }.Select(y => ((0.0, y, 4000.0), (6000.0, y, 4000.0))), Ends(three.Frames));
            Assert.Equal(new[] { ((0.0, 0.0, 4000.0), (6000.0, 0.0, 4000.0)) }, Ends(StructuralDesignJobs.AddBeamGroup(Beams(New(), Cad(0, 0, 4000, 6000, 0, 4000))).Frames));
        }
    }
}
