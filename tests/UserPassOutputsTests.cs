using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Metraj;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Tools;

namespace Tests
{
    // The side wall of a steel shed as a new user makes it, in mm: two HEA 200 columns 6 m high
    // at (0, 0) and (0, 5000), then a girt or an X brace between them, then the menu's jobs in
    // turn on the window's model (the documents' current one).
    public class UserPassOutputsTests
    {
        static (Structure, SteelColumn[]) Wall()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200", Area = 5380 };
            var columns = new[] { 0.0, 5000 }.Select(y => new SteelColumn(new Vector3d(0, y, 0), new Vector3d(0, y, 6000), hea, new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            Structure.CurrentUIStructure = structure;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            return (structure, columns);
        }

        // Create > Girt between the two selected columns (5 girts, at 0, 1500 ... 6000), then
        // Create auto connections, Find errors and Solve errors: each girt's two ends are joined
        // to the column they stand on, 5 x 2 = 10 angle joints of a column and a girt, and
        // solving the errors deletes none of them.
        [Fact]
        public void GirtJointsJoinTheColumnsAndOutliveSolvingErrors()
        {
            var (structure, columns) = Wall();
            var girt = new Girt(columns);
            structure.AddElements(girt);
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            new ErrorManager().Calculate(structure);
            ErrorManager.Currentmanager.SolveAll();

            var joints = structure.Connections.OfType<PurlinConnectionAngle>().ToArray();
            Assert.Equal(10, joints.Length);
            Assert.All(columns, c => Assert.Equal(5, joints.Count(j => j.ConnectionStructureElements.Contains(c))));
            Assert.All(girt.GetGroupFrames(), g => Assert.Equal(2, joints.Count(j => j.ConnectionStructureElements.Contains(g))));
        }

        // An X brace between the columns, then Create auto connections: each of its 4 ends is
        // joined once, by the brace creater's gusset joint, and by no column-to-beam end plate
        // (the columns' feet get their own base joints).
        [Fact]
        public void BraceEndsAreJoinedOnceByTheirGussets()
        {
            var (structure, columns) = Wall();
            var brace = new BraceGroupX(columns[0], columns[1]);
            structure.AddElements(brace);
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);

            var joints = structure.Connections.Where(j => j.ConnectionStructureElements.Intersect(brace.Frames).Any()).ToArray();
            Assert.Equal(4, joints.Length);
            Assert.All(joints, j => Assert.IsType<BraceConnectionEnd>(j));
        }

        // The first column on a 1500 x 1500 x 500 footing, then Create auto connections and Find
        // errors: the column's base plate joint welds the column to its plate with the joint's
        // 6 mm leg, a weld with a size, so no error says it has none.
        [Fact]
        public void FindErrorsTakesTheBaseWeldsLegAsItsSize()
        {
            var (structure, _) = Wall();
            var footing = new FoundationSingle(new Vector3d(0, 0, 0));
            footing.ShapeX.BT = 1500;
            footing.ShapeY.BT = 1500;
            footing.h1 = 500;
            structure.AddElements(footing);
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            var errors = new ErrorManager();
            errors.Calculate(structure);

            var weld = structure.Connections.OfType<ConnectionCFBase>().SelectMany(j => j.GetAllElements()).OfType<Weld>().First();
            Assert.Equal(6, weld.FilletSizeValue);
            Assert.DoesNotContain(errors.Errors, e => e.ParentObject == weld);
        }

        // A shed of two frames 5 m apart: HEA 200 columns 6 m high at x 0 and 10000, two IPE 300
        // rafters each meeting at the ridge (5000, 6500), one of them drawn from the ridge down.
        // Create auto connections gives each knee an end plate 20 thick on the column's flange
        // (95 off its axis), the rafter cut at the plate's inner face (95 + 20 = 115 off the
        // axis); then Clash check finds no column and no end plate running into a rafter.
        [Fact]
        public void ClashCheckTakesTheRaftersCutAtTheirKneePlates()
        {
            var (structure, columns) = Wall();
            var hea = columns[0].Section;
            var ipe = new WideFlangeSection(300, 7.1f, 10.7f, 150) { SectionName = "IPE300", Area = 5380 };
            foreach (var y in new[] { 0.0, 5000 })
                structure.AddElements(new Frame[] { new SteelColumn(new Vector3d(10000, y, 0), new Vector3d(10000, y, 6000), hea, new FrameSteelMaterial("S235")),
                    new SteelBeam(new Vector3d(0, y, 6000), new Vector3d(5000, y, 6500), ipe, new FrameSteelMaterial("S235")),
                    new SteelBeam(new Vector3d(5000, y, 6500), new Vector3d(10000, y, 6000), ipe, new FrameSteelMaterial("S235")) });
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            var clash = new ClashCheckManager(structure);
            clash.Run();

            Assert.Equal(4, structure.Connections.Count(j => j.GetType().Name == "ConnectionColumnToBeam1"));
            Assert.DoesNotContain(clash.Results, r => r.Obje1 is SteelColumn || r.Obje2 is SteelColumn || r.Obje1 is ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle || r.Obje2 is ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle);
        }

        // Take-off > Steel weight with the X brace: the columns 2 x 6 m x 0.00538 m² x 7850 kg/m³
        // = 506.80 kg under HEA200; the two diagonals of the default 100 x 100 x 4 tube (in the
        // default S235), unnamed, each √(5² + 6²) = 7.8102 m, its area 2 x 4 x (200 - 8) - (4 -
        // π)(8² - 4²) = 1494.8 mm²: 2 x 7.8102 x 0.0014948 x 7850 = 183.3 kg.
        [Fact]
        public void SteelWeightListsTheBraceTubes()
        {
            var (structure, columns) = Wall();
            structure.AddElements(new BraceGroupX(columns[0], columns[1]));

            var weights = new StructureWeightCalculater(structure).CalculateSteelType().ToDictionary(w => w.Key, w => w.Value * structure.Density);
            Assert.Equal(new[] { "", "HEA200" }, weights.Keys.OrderBy(k => k));
            Assert.Equal(506.80, weights["HEA200"], 2);
            Assert.Equal(183.3, weights[""], 0.1);
        }
    }
}
