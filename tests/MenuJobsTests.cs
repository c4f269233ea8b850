using System;
using System.IO;
using System.Linq;
using nDrawing;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.Tools.CadConverters;

namespace Tests
{
    /// <summary>
    /// Items of the main window's menu, followed through the calls the window makes.
    /// </summary>
    public class MenuJobsTests
    {
        // Design > TS 500 concrete on a simply supported beam 6 m, 300 x 500, C25, d = 450 mm,
        // G = 40 kN and Q = 27.5 kN at midspan, no combination made beforehand: the item makes the
        // code's 1.4G + 1.6Q = 100 kN, Md = 100 x 6 / 4 = 150 kNm; a = 0.45 - √(0.45² - 2 x 150000
        // / (0.85 x 16.667 x 0.3 = 4.25e6)) = 0.086803 m, As = 4.25e6 a / 365.22 = 1010.1 mm².
        [Fact]
        public void Ts500DesignMakesTheCodesCombinationsFirst()
        {
            var structure = new Structure(false, true);
            var beam = new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new RectangleSection(300, 500), new FrameConcreteMaterial((float)(3250 * Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25"))
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            beam.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(beam) { PasPayı = 50 };
            structure.AddElements(beam);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var live = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 40, LoadDistance = 0.5f });
            beam.AddLoad(new TekilLoadsFrame(live, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 27.5, LoadDistance = 0.5f });

            StructuralDesignJobs.ConcreteDesign(structure);

            var governing = beam.Informations.OfType<ConcreteBeamResultTs>().OrderBy(r => r.RequiredAsBottom).Last();
            Assert.Equal(150000, governing.MdBottom, 1);
            Assert.Equal(1010.1, governing.RequiredAsBottom * 1e6, 0.1);
        }

        // Create > Rods on the selected frames: two purlins 6000 long, 1500 apart at 3000, get one
        // rod at mid-span across them, (3000, 0, 3000) to (3000, 1500, 3000), in the model (the
        // window's model is the documents' current one).
        [Fact]
        public void RodsOnTheSelectedFramesAreLaid()
        {
            var structure = new Structure(false, true);
            var purlins = new Frame[] { new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(160, 5, 7.4f, 82), new FrameSteelMaterial("S235")), new SteelBeam(new Vector3d(0, 1500, 3000), new Vector3d(6000, 1500, 3000), new WideFlangeSection(160, 5, 7.4f, 82), new FrameSteelMaterial("S235")) };
            structure.AddElements(purlins);

            var current = Global.DegiskenlikMerkezi.CurrentContainer.Structure;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            try
            {
                StructuralDesignJobs.AddRods(purlins);

                var rods = Assert.Single(structure.StructureGroups.OfType<RodGroup>());
                var rod = Assert.Single(structure.Elements.OfType<Frame>().Where(f => f.ParentGroup == rods));
                Assert.Equal((new Vector3d(3000, 0, 3000), new Vector3d(3000, 1500, 3000)), (rod.StartPoint, rod.EndPoint));
            }
            finally
            {
                Global.DegiskenlikMerkezi.CurrentContainer.Structure = current;
            }
        }

        // Connections > Create auto connections with nothing selected: a beam group's beam from
        // (0, 0, 3000) along Y ends on the axis of a main beam along X, so the beam creater joins
        // them by its default, an end plate.
        [Fact]
        public void AutoConnectionsJoinABeamGroupToItsMainBeam()
        {
            var structure = new Structure(false, true);
            var main = new SteelBeam(new Vector3d(-3000, 0, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"));
            structure.AddElements(main);
            var group = new BeamGroup();
            group.CreateBeamGroup(new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(0, 6000, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235")));
            structure.AddElements(group);

            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);

            var joint = Assert.Single(structure.Details.OfType<BeamBeamEndPlate>());
            Assert.Equal(new StructureElement[] { main, group.Frames.Single() }.OrderBy(e => e.IdNum), joint.ConnectionStructureElements.OrderBy(e => e.IdNum));
        }

        // Drawings > DXF open, then Tools > CAD lines to beams: a line (0, 0)-(6000, 0) and a
        // polyline (0, 0)-(0, 4000)-(6000, 4000) are listed as three CAD lines, become three beams
        // at the file's coordinates, and the converted lines are listed no more.
        [Fact]
        public void DxfLinesBecomeBeams()
        {
            string file = Path.Combine(Path.GetTempPath(), "menu_" + Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(file, string.Join("\n", "0", "SECTION", "2", "HEADER", "9", "$ACADVER", "1", "AC1015", "0", "ENDSEC", "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "0", "10", "0", "20", "0", "30", "0", "11", "6000", "21", "0", "31", "0",
                "0", "LWPOLYLINE", "8", "0", "90", "3", "70", "0", "10", "0", "20", "0", "10", "0", "20", "4000", "10", "6000", "20", "4000",
                "0", "ENDSEC", "0", "EOF"));
            var structure = new Structure(false, true);
            try
            {
                var dxf = new nDrawing.DrawingBase();
                Assert.Null(nDrawing.DrawingBase.LoadDXF(file, dxf));
                var cadlines = StructuralDesignJobs.CadLines(dxf);
                Assert.Equal(cadlines, StructuralDesignJobs.ModelObjects(structure, cadlines).OfType<LinedEntityCad>());

                new ConverterManager(structure).ConvertBeams(cadlines, true, default);

                Assert.Equal(new[] { (new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)), (new Vector3d(0, 0, 0), new Vector3d(0, 4000, 0)), (new Vector3d(0, 4000, 0), new Vector3d(6000, 4000, 0)) },
                    structure.Elements.OfType<SteelBeam>().Select(b => (b.StartPoint, b.EndPoint)));
                Assert.Empty(StructuralDesignJobs.ModelObjects(structure, cadlines).OfType<LinedEntityCad>());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
