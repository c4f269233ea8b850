using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // The column's web stiffeners the moment joints lay on their members, in the order their
    // editors' panels take them.
    public class ColumnStiffenerTests
    {
        // A HEA200 column (190 deep, web 6.5, flanges 10) with an IPE240 beam (240 deep, flanges
        // 9.8) from its axis at z 3000 (in mm).
        static (Structure, SteelColumn, SteelBeam) ColumnAndBeam()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            return (structure, column, beam);
        }

        // A part's extent (low, high) along y and z.
        static (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
        {
            var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return new[] { 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
        }

        // ConnectionColumnToBeam2 stiffens the column's web in line with each of the beam's
        // flanges, the first (its editor's first panel) at the top one: mid planes 3000 +/-
        // (240 - 9.8) / 2 = 3115.1 and 2884.9, a new rule's 10 thick (3110.1 to 3120.1, 2879.9 to
        // 2889.9), 70 out from each face of the web (y -/+ (6.5 / 2 + 70) = 73.25).
        [Fact]
        public void ColumnToBeam2StiffensTheColumnAtTheBeamsFlanges()
        {
            var (structure, column, beam) = ColumnAndBeam();
            var joint = Assert.IsType<ConnectionColumnToBeam2>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionColumnToBeam2), structure, new StructureElement[] { column, beam }));
            var stiffeners = joint.GetAllElements().OfType<PartStiffener>().ToArray();
            Assert.Equal(new[] { new[] { (-73.25, 73.25), (3110.1, 3120.1) }, new[] { (-73.25, 73.25), (2879.9, 2889.9) } }, stiffeners.Select(Box));
        }

        // The haunched end plate joint's web plates each hold the column's stiffeners at the
        // beam's top flange, its bottom flange and the haunch's flange (the editor's top, middle
        // and bottom panels): 9.8 thick (the beam's flanges), z 3120 - 9.8 = 3110.2 to 3120, 2880
        // to 2889.8, and, the haunch 240 deep (as the beam) under the bottom flange's face 2880,
        // its corner at 2640, 2640 - 9.8 = 2630.2 to 2640. The two-sided corner lays the last
        // under each beam's haunch on its web plate's side: an IPE300 beam (300 deep, flanges
        // 10.7) on the right, its haunch 300 deep under 3000 - 150 = 2850: 2550 - 10.7 = 2539.3
        // to 2550.
        [Fact]
        public void HaunchJointsStiffenTheColumnAtTheHaunchsFlange()
        {
            var (structure, column, beam) = ColumnAndBeam();
            var joint = new ConnectionHaunch { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            Assert.All(new[] { joint.WebPlateLeft, joint.WebPlateRight }, p => Assert.Equal(new[] { (3110.2, 3120d), (2880d, 2889.8), (2630.2, 2640d) }, p.Stiffeners.Select(s => Box(s)[1])));
            Assert.Equal(6, joint.Stiffeners.Length);

            var right = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(-6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { right });
            var corner = new ConnectionHaunchCornerTopBoltedTwoSide { Structure = structure };
            corner.CreateConnection(column, beam, right);
            corner.SetParts();
            Assert.Equal(((2630.2, 2640d), (2539.3, 2550d)), (Box(corner.WebPlateLeft.Stiffeners[2])[1], Box(corner.WebPlateRight.Stiffeners[2])[1]));
        }

        // Under a rafter rising 7 in 24 (cos 0.96) from the column's axis at 3000, the stiffeners
        // stand where the flanges' mid planes meet the column's face (95 off the axis, the axis
        // there at 3000 + 95 x 7 / 24 = 3027.7083): 3027.7083 +/- 115.1 / 0.96 = 3147.6042 and
        // 2907.8125, 9.8 thick; the haunch's corner on the end plate's face (95 + 20 = 115, the
        // beam's bottom face there at 3000 + 115 x 7 / 24 - 120 / 0.96 = 2908.5417) 240 / 0.96
        // = 250 lower, at 2658.5417, the stiffener 9.8 under it.
        [Fact]
        public void HaunchJointsStiffenTheColumnAtTheSlopingBeamsFlangesOnItsFace()
        {
            var (structure, column, _) = ColumnAndBeam();
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(4800, 0, 4400), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { rafter });
            var joint = new ConnectionHaunch { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { rafter } };
            joint.SetParts();
            Assert.Equal(new[] { (3142.704, 3152.504), (2902.913, 2912.713), (2648.742, 2658.542) }, joint.WebPlateLeft.Stiffeners.Select(s => Box(s)[1]));
        }
    }
}
