using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;

namespace Tests
{
    public class UserLoadsTests
    {
        // File > New (DEAD, LIVE), two 6 m catalogue IPE 300 beams of the model's steel 5 m apart
        // at z 3000, each pinned at x 0 and on a roller at x 6000.
        static SteelBeam[] Beams(Structure structure)
        {
            var ipe = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
            var beams = new[] { 0, 5000 }.Select(y => new SteelBeam(new Vector3d(0, y, 3000), new Vector3d(6000, y, 3000), ipe, DefaultMaterials.defaultsteelmaterial)
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            }).ToArray();
            structure.AddElements(beams);
            return beams;
        }

        // The beams with a 200 thick C30 floor on them, and the cases P, J and S. Through the
        // window's entries, Analysis > Linear static, the sums over the four supports (x in m):
        // 5 kN/m typed on the first beam with no case selected goes in LIVE, the first live case:
        // ΣR = 5 × 6 = 30 kN at 3 m, ΣR·x = 90 kN·m; 10 kN on the second, 2000 from its start,
        // P selected: ΣR = 10 kN, ΣR·x = 10 × 2 = 20 kN·m; Fx 2 kN and Fz -4 kN at the first
        // beam's two joints, J selected: ΣRz = 8 kN, ΣRx = -4 kN; 2 kN/m² on the 6 x 5 m floor,
        // S selected: ΣRz = 2 × 30 = 60 kN; the floor's snow box ticked, an EN snow case (sk 1
        // kN/m², the menu's AddAutomaticCase) lays μ1 Ce Ct sk = 0.8 kN/m² on it: ΣRz = 24 kN.
        // 20 °C on the second beam (LIVE), its end held along it too: its ends push E A α ΔT =
        // 2.1e11 × 5.3812e-3 (catalogue A) × 1.2e-5 × 20 = 271212.5 N on its supports. Saved and
        // opened, the loads come back.
        [Fact]
        public void TypedLoadsGoOnTheSelectedObjectsAndReachLinearStatic()
        {
            var structure = new Structure();
            var beams = Beams(structure);
            var floor = new FloorConcrete(new Wire(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new Vector3d(6000, 5000, 3000), new Vector3d(0, 5000, 3000)))
            {
                Material = new FrameConcreteMaterial(30000, 0.2f, 25, 1e-5f, "C30"),
                Section = new FloorSectionDuz { TConcrete = 200 },
                IsSnowLoad = true,
            };
            structure.AddElements(floor);
            var (p, j, s) = (new LoadCaseStatic("P") { CaseType = LoadCaseType.Live, ExternalCase = false }, new LoadCaseStatic("J") { CaseType = LoadCaseType.Live, ExternalCase = false }, new LoadCaseStatic("S") { CaseType = LoadCaseType.Live, ExternalCase = false });
            structure.LoadManager.Add(p);
            structure.LoadManager.Add(j);
            structure.LoadManager.Add(s);
            var snow = StructuralDesignJobs.AddAutomaticCase(structure, "SNOW", LoadCaseType.Snow, new AutomaticSnowLoadEN(1));
            beams[1].End_Restrain = new NodeRestraint(true, true, true, false, false, false);

            StructuralDesignJobs.AddDistributedLoad(structure, new object[] { beams[0] }, 5);
            StructuralDesignJobs.AddPointLoad(structure, new object[] { p, beams[1] }, 10, 2000);
            StructuralDesignJobs.AddJointLoad(structure, new object[] { beams[0], j }, 2, 0, -4, 0, 0, 0);
            StructuralDesignJobs.AddSurfaceLoad(structure, new object[] { beams[0], floor, s }, 2);
            StructuralDesignJobs.AddTemperatureLoad(structure, new object[] { beams[1] }, 20);
            var cases = StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);

            var live = cases.Single(c => c.Name == "LIVE");
            var supports = beams.SelectMany(b => new[] { b.Start, b.End }).Select(x => (x: x.X / 1000, node: structure.LastFEyapı.FindNode(x * 0.001))).ToArray();
            double Sum(LoadCase c, int i, bool moment = false) => supports.Sum(x => x.node.GetReactionForces(c)[i] * (moment ? x.x : 1));
            Assert.Equal(30000, Sum(live, 2), 1);
            Assert.Equal(90000, Sum(live, 2, true), 1);
            Assert.Equal(10000, Sum(p, 2), 1);
            Assert.Equal(20000, Sum(p, 2, true), 1);
            Assert.Equal(8000, Sum(j, 2), 1);
            Assert.Equal(-4000, Sum(j, 0), 1);
            Assert.Equal(60000, Sum(s, 2), 1);
            Assert.Equal(24000, Sum(snow, 2), 1);
            Assert.Equal(271212.5, supports[2].node.GetReactionForces(live)[0], 1);
            Assert.Equal(-271212.5, supports[3].node.GetReactionForces(live)[0], 1);
            var surface = Assert.IsType<SurfaceLoad>(Assert.Single(floor.AppliedLoads));
            Assert.Equal((2f, s), (surface.Load, surface.LoadPattern));
            Assert.Empty(structure.GetLoadsOfObject(beams[0]).OfType<SurfaceLoad>());
            var temperature = Assert.IsType<TemperatureLoad>(beams[1].AppliedLoads.Last());
            Assert.Equal((20f, live), (temperature.DeltaTemperature, temperature.LoadPattern));

            var opened = ModelSavingTests.SavedAndOpened(structure);
            var first = opened.Frames.OfType<SteelBeam>().Single(b => b.Start.Y == 0);
            Assert.Equal(5, Assert.IsType<YayılıLoadsFrame>(Assert.Single(first.AppliedLoads)).LoadValue1);
            Assert.All(first.Joints, n => Assert.Equal(-4, Assert.IsType<NodePointLoad>(Assert.Single(opened.GetLoadsOfObject(n))).Fz));
        }

        // The load panel beside the selected beam (STElemenetLoadEditor) edits the loads the
        // model keeps: the first beam's 5 kN/m, its P1 box typed 10, becomes 10 kN/m at x 0 to
        // 5 kN/m at 6 m: R(6 m) = (10 × 6²/2 - 5/6 × 6³/3) / 6 = 20 kN, R(0) = 45 - 20 = 25 kN;
        // of the -1 kN Fz at each of the second beam's joints, the one at its start
        // (NodeLoadEditor), its Fz box typed -3, puts 3 kN on that support, the end keeps 1 kN.
        [Fact]
        public void ValueTypedInTheLoadPanelChangesTheResult()
        {
            var structure = new Structure();
            var beams = Beams(structure);
            StructuralDesignJobs.AddDistributedLoad(structure, new object[] { beams[0] }, 5);
            StructuralDesignJobs.AddJointLoad(structure, new object[] { beams[1] }, 0, 0, -1, 0, 0, 0);
            MultiValueProperty.setasync = false;

            new MultiValueProperty(nameof(YayılıLoadsFrame.LoadValue1), beams[0].AppliedLoads.OfType<YayılıLoadsFrame>().ToArray()).Value = "10";
            var joint = StructuralDesignJobs.Joints(new object[] { beams[1] })[0];
            new MultiValueProperty(nameof(NodePointLoad.Fz), structure.GetLoadsOfObject(joint).OfType<NodePointLoad>().ToArray()).Value = "-3";
            var cases = StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);

            var live = cases.Single(c => c.Name == "LIVE");
            Assert.Equal(25000, structure.LastFEyapı.FindNode(beams[0].Start * 0.001).GetReactionForces(live)[2], 1);
            Assert.Equal(20000, structure.LastFEyapı.FindNode(beams[0].End * 0.001).GetReactionForces(live)[2], 1);
            Assert.Equal(3000, structure.LastFEyapı.FindNode(beams[1].Start * 0.001).GetReactionForces(live)[2], 1);
            Assert.Equal(1000, structure.LastFEyapı.FindNode(beams[1].End * 0.001).GetReactionForces(live)[2], 1);
        }
    }
}
