using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpGLTF.Schema2;
using Xbim.Ifc;
using Xbim.Ifc2x3.GeometricModelResource;
using Xbim.Ifc2x3.ProfileResource;
using Xbim.Ifc2x3.SharedBldgElements;
using Xbim.Ifc2x3.SharedComponentElements;
using Xunit;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Export.Gltf;
using ZENTEZO.Structures.Tools.BimExport;
using ZENTEZO.Structures.ZENTEZOImport.FeResults;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Export;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL.STL;
using SectionDesigner;

namespace Tests
{
    public class ExportsTests
    {
        // A portal frame (mm; the SAP2000 tables in m, N): two 3 m columns fixed at their feet and a 6 m beam under
        // 10 kN/m of dead load, written as a SAP2000 text model and read back table by table.
        [Fact]
        public void PortalFrameIsWrittenAsSap2000Tables()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 77 };
            var fixedfoot = new NodeRestraint(true, true, true, true, true, true);
            var left = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" }, steel) { Start_Restrain = fixedfoot };
            var right = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), left.Section, steel) { Start_Restrain = fixedfoot };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120) { SectionName = "IPE240" }, steel);
            structure.AddElements(new StructureBaseElement[] { left, right, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var text = new MemoryStream();
            using (var writer = new StreamWriter(text))
                new SapExport(structure).Exportiç(false, writer);
            var tables = Tables(System.Text.Encoding.UTF8.GetString(text.ToArray()));

            Assert.Equal(4, tables["JOINT COORDINATES"].Count);
            Assert.Equal(3, tables["CONNECTIVITY - FRAME"].Count);
            Assert.Equal(new[] { "0", "6" }, tables["JOINT RESTRAINT ASSIGNMENTS"].Select(r => tables["JOINT COORDINATES"].Single(j => j["Joint"] == r["Joint"])["XorR"]).OrderBy(x => x));
            Assert.All(tables["JOINT RESTRAINT ASSIGNMENTS"], r => Assert.Equal("Yes", r["R3"]));
            var ipe = tables["FRAME SECTION PROPERTIES 01 - GENERAL"].Single(s => s["SectionName"] == "IPE240");
            Assert.Equal(("\"I/Wide Flange\"", "0.24"), (ipe["Shape"], ipe["t3"].Substring(0, 4)));
            // I33 the major inertia: (0.12 · 0.24³ - 0.1138 · 0.2204³) / 12 = 3.6710e-5 m⁴
            Assert.Equal(3.6710e-5, double.Parse(ipe["I33"], System.Globalization.CultureInfo.InvariantCulture), 9);
            Assert.Equal(2.1e11, double.Parse(tables["MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES"].Single()["E1"], System.Globalization.CultureInfo.InvariantCulture), 1e4);
            var load = tables["FRAME LOADS - DISTRIBUTED"].Single();
            var frame = tables["CONNECTIVITY - FRAME"].Single(f => f["Frame"] == load["Frame"]);
            Assert.Equal(new[] { "0", "6" }, new[] { frame["JointI"], frame["JointJ"] }.Select(j => tables["JOINT COORDINATES"].Single(r => r["Joint"] == j)["XorR"]).OrderBy(x => x));
            Assert.Equal(("G", "Gravity", "10000", "10000"), (load["LoadPat"], load["Dir"], load["FOverLA"], load["FOverLB"]));
            Assert.Equal("DEAD", tables["LOAD PATTERN DEFINITIONS"].Single()["DesignType"]);
        }

        // A 0.3 m concrete wall between two columns 6 m apart and 3 m high (mm; the tables in m): its shells are
        // written as areas of four joints in the wall's plane, 6 x 3 = 18 m² in all, of one 0.3 m
        // thick shell section.
        [Fact]
        public void WallIsWrittenAsSap2000Areas()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f };
            var columns = new[] { 0, 6000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel)).ToArray();
            structure.AddElements(new StructureBaseElement[] { columns[0], columns[1], ZENTEZO.Structures.StructureElements.ShearWalls.ShearWall2PH.CreateBetweenColumns(columns[0], columns[1]) });

            var text = new MemoryStream();
            using (var writer = new StreamWriter(text))
                new SapExport(structure).Exportiç(false, writer);
            var tables = Tables(System.Text.Encoding.UTF8.GetString(text.ToArray()));

            var section = tables["AREA SECTION PROPERTIES"].Single();
            Assert.Equal(("Shell", 0.3), (section["AreaType"], Math.Round(double.Parse(section["Thickness"], System.Globalization.CultureInfo.InvariantCulture), 6)));
            var areas = tables["CONNECTIVITY - AREA"];
            Assert.Equal(areas.Count, tables["AREA SECTION ASSIGNMENTS"].Count(a => a["Section"] == section["Section"]));
            double c(string joint, string axis) => double.Parse(tables["JOINT COORDINATES"].Single(j => j["Joint"] == joint)[axis], System.Globalization.CultureInfo.InvariantCulture);
            Assert.All(areas, a => Assert.Equal("4", a["NumJoints"]));
            Assert.All(areas.SelectMany(a => Enumerable.Range(1, 4).Select(k => a["Joint" + k])), j => Assert.Equal(0, c(j, "Y")));
            // Each quadrilateral's area from its corners in the x-z plane (the shoelace formula).
            Assert.Equal(18, areas.Sum(a => Math.Abs(Enumerable.Range(1, 4).Sum(k => c(a["Joint" + k], "XorR") * c(a["Joint" + (k % 4 + 1)], "Z") - c(a["Joint" + (k % 4 + 1)], "XorR") * c(a["Joint" + k], "Z"))) / 2), 6);
        }

        // The same portal pushed by the menu's pushover in the older FE kernel (through its
        // SAP2000 text): the gravity load given at absolute distances spans the whole beam, and the push
        // by a joint load at the top (1 kN, written in N, as the earthquake cases load the joints) ends in the sway
        // mechanism. Mp = Z·fy (fy 235 MPa) of the sharp-cornered I. In the x-z plane, pushed along
        // X, the column feet and the beam ends yield in M3: H = 2(Mpc + Mpb)/h with Z33 =
        // b tf (h - tf) + tw (h - 2tf)²/4, HEA200 0.2·0.01·0.18 + 0.0065·0.17²/4 = 4.069625e-4 m³,
        // IPE240 0.12·0.0098·0.2302 + 0.0062·0.2204²/4 = 3.46008248e-4 m³: H = 117965.42 N. In the
        // y-z plane, pushed along Y, the columns bend about their minor axis and yield in M2 at
        // both ends before the beam (Z22 = tf b²/2 + (h - 2tf) tw²/4 = 2.01795625e-4 m³):
        // H = 4Mpc/h = 4·2.01795625e-4·235e6/3 = 63229.30 N.
        [Theory]
        [InlineData(false, 117965.42)]
        [InlineData(true, 63229.30)]
        public void PortalFrameSap2000TextIsPushedInTheOlderKernel(bool alongY, double H)
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235 };
            var fixedfoot = new NodeRestraint(true, true, true, true, true, true);
            Vector3d at(double s, double z) => alongY ? new Vector3d(0, s, z) : new Vector3d(s, 0, z);
            var left = new SteelColumn(at(0, 0), at(0, 3000), new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" }, steel) { Start_Restrain = fixedfoot };
            var right = new SteelColumn(at(6000, 0), at(6000, 3000), left.Section, steel) { Start_Restrain = fixedfoot };
            var beam = new SteelBeam(at(0, 3000), at(6000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120) { SectionName = "IPE240" }, steel);
            structure.AddElements(new StructureBaseElement[] { left, right, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            var quake = new LoadCaseStatic("E") { CaseType = LoadCaseType.Quake, ExternalCase = false };
            structure.LoadManager.Add(dead);
            structure.LoadManager.Add(quake);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });
            structure.Loads.AddLoad(beam.EndNode, alongY ? new NodePointLoad(quake, LoadAddType.User) { Fy = 1 } : new NodePointLoad(quake, LoadAddType.User) { Fx = 1 });
            var model = ZENTEZO.Editor.StructuralDesignJobs.OlderPushover(structure, alongY ? "Y" : "X", new ZENTEZO.Structures.DesingCodes.Ts.TsEarthquakeInfo2007());
            var frames = model.Frames.OfType<SonluEleman.Frame>().ToArray();
            var top = model.FindJoint(alongY ? 0 : 6, alongY ? 6 : 0, 3);
            var push = model.AnalCases.OfType<SonluEleman.AnalPush>().Single(c => c.Name == (alongY ? "Push Y" : "Push X"));

            var g = frames.SelectMany(f => f.Loads).Single(l => l.LCase.Name == "G");
            Assert.Equal((0.0, 1.0, -10000.0), (g.RelYer1, g.RelYer2, g.P1));
            Assert.Equal(1000.0, top.Loads.Single(l => l.LCase.Name == "E").Value);
            Assert.Equal(H, push.YerdKuv().Last().Y, 0.5);
        }

        // A portal frame (mm): HEA200 columns 3000 high at x = 0 and 6000 (depth along x), a 6000
        // long IPE240 beam on top; the second column may be of another section.
        static (Structure, SteelColumn, SteelColumn, SteelBeam) Portal(GeometricSection column2section = null)
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea200, steel);
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), column2section ?? hea200, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120) { SectionName = "IPE240" }, steel);
            structure.AddElements(new StructureBaseElement[] { column, column2, beam });
            return (structure, column, column2, beam);
        }

        // The portal with a 200x200x10 box second column, and at the first the end plate of the
        // beam (PL20x120x280, x from -20 to 0, z from 2860 to 3140) with four M20 bolts 55 long
        // (through the plate and the HEA200 column's 10 flange: 20 + 10 + 25),
        // written to IFC in metres, read back and imported.
        [Fact]
        public void PortalFrameIsWrittenToIfcAndImportedBack()
        {
            var (structure, column, column2, beam) = Portal(new RectanglePipeSection(200, 200, 10, 0, 0) { SectionName = "SHS200x10" });
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            var file = Path.GetTempFileName();
            new BimExporter(structure).WriteBim(file, new StructureElement[] { column, column2, beam }, endplate.Parts.Concat<ConnectionElement>(endplate.Bolts).ToArray());

            Assert.Contains("FILE_SCHEMA(('IFC2X3'));", File.ReadAllText(file));
            var ifc = IfcStore.Open(file);
            IfcProfileDef profile(Xbim.Ifc2x3.ProductExtension.IfcElement e) => e.Representation.Representations.SelectMany(r => r.Items).OfType<IfcExtrudedAreaSolid>().Single().SweptArea;
            var columns = ifc.Instances.OfType<IfcColumn>().ToArray();
            Assert.Equal(2, columns.Length);
            var box = Assert.Single(columns.Select(profile).OfType<IfcRectangleHollowProfileDef>());
            Assert.Equal((0.2, 0.2, 0.01), (box.XDim, box.YDim, box.WallThickness));
            var ipe = (IfcIShapeProfileDef)profile(Assert.Single(ifc.Instances.OfType<IfcBeam>()));
            Assert.Equal(("IPE240", 0.24, 0.12), (ipe.ProfileName, ipe.OverallDepth, ipe.OverallWidth));
            var plate = Assert.Single(ifc.Instances.OfType<IfcPlate>());
            var faces = plate.Representation.Representations.Single().Items.OfType<IfcFacetedBrep>().Single().Outer.CfsFaces;
            Assert.Equal(6, faces.Count);
            var corners = faces.SelectMany(f => f.Bounds.Single().Bound.Polygon).Distinct().ToArray();
            Assert.Equal(8, corners.Length);
            Assert.Equal((0.095, 2.86, 3.14), (Math.Round(corners.Min(p => p.X), 9), Math.Round(corners.Min(p => p.Z), 9), Math.Round(corners.Max(p => p.Z), 9)));
            var bolts = ifc.Instances.OfType<IfcMechanicalFastener>().ToArray();
            Assert.Equal(4, bolts.Length);
            Assert.All(bolts, b => Assert.Equal((0.02, 0.055), (b.NominalDiameter.Value, Math.Round(b.NominalLength.Value, 9))));
            Assert.Contains(bolts, b => new Vector3d(b.ObjectPlacement.RelativePlacement.Location.X, b.ObjectPlacement.RelativePlacement.Location.Y, b.ObjectPlacement.RelativePlacement.Location.Z).DistanceTo(new Vector3d(0.105, 0.03, 2.8849)) < 1e-6);

            var frames = new BimImporter(file).getElements().Cast<Frame>().ToArray();
            var shs = (RectanglePipeSection)frames.OfType<SteelColumn>().Single(c => c.StartPoint.DistanceTo(new Vector3d(6000, 0, 0)) < 1e-6).Section;
            Assert.Equal(("SHS200x10", 200f, 200f, 10f), (shs.SectionName, shs.B, shs.H, shs.t));
            Assert.IsType<WideFlangeSection>(frames.OfType<SteelColumn>().Single(c => c.StartPoint.DistanceTo(new Vector3d()) < 1e-6).Section);
            var back = Assert.Single(frames.OfType<SteelBeam>());
            Assert.True(back.StartPoint.DistanceTo(new Vector3d(0, 0, 3000)) < 1e-6 && back.EndPoint.DistanceTo(new Vector3d(6000, 0, 3000)) < 1e-6);
            var section = (WideFlangeSection)back.Section;
            Assert.Equal(("IPE240", 240f, 120f, 6.2f, 9.8f), (section.SectionName, section.h, section.b, section.tw, section.tf));
        }

        // The portal written to glTF as the model draws it: a mesh for each face of each member's
        // solid, the I outline (12 corners) along the member, 12 sides of 2 triangles and 2 ends of
        // 12 - 2 = 10, 44 triangles a member, in steel blue (70, 130, 180). Turned z-up to glTF's
        // y-up, it spans x -95 to 6095 (the columns' depth along x), y 0 to 3000 + 120 and z -(+-100)
        // (the columns' flanges). With the first column's end plate (as in the IFC test), six faces more, and its bolts.
        [Fact]
        public void PortalFrameIsWrittenToGltfAsItsMeshes()
        {
            var (structure, column, column2, beam) = Portal();
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".glb");
            new GLtfExporter().Write(file, structure.Elements.ToArray());
            var model = ModelRoot.Load(file);
            var nodes = model.DefaultScene.VisualChildren.ToArray();
            Assert.Equal(3 * 14, nodes.Length);
            Assert.Equal(3 * 44, nodes.Sum(n => n.Mesh.Primitives.Single().GetTriangleIndices().Count()));
            Assert.All(nodes, n => Assert.Equal(new System.Numerics.Vector4(70, 130, 180, 255) / 255f, n.Mesh.Primitives.Single().Material.FindChannel("BaseColor").Value.Color));
            var points = nodes.SelectMany(n => n.Mesh.Primitives.Single().GetVertexAccessor("POSITION").AsVector3Array().Select(p => System.Numerics.Vector3.Transform(p, n.WorldMatrix))).ToArray();
            double[] span(Func<System.Numerics.Vector3, float> axis) => new[] { Math.Round(points.Min(axis), 3), Math.Round(points.Max(axis), 3) };
            Assert.Equal(new[] { -95d, 6095, 0, 3120, -100, 100 }, span(p => p.X).Concat(span(p => p.Y)).Concat(span(p => p.Z)));

            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(new StructureBaseElement[] { endplate });
            var withDetails = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".glb");
            ZENTEZO.Editor.StructuralDesignJobs.Gltf(structure, withDetails);
            // As the menu writes it, with the details: the end plate's box on the HEA200's face, x 95 to 115, z 2860 to 3140, 120 wide.
            var added = ModelRoot.Load(withDetails).DefaultScene.VisualChildren.Skip(3 * 14).ToArray();
            Assert.Equal(6 + 4 * 14, added.Length);
            // Its four M20 bolts after it, 14 faces each (12 sides, 2 ends): 20 across, 55 long (as in the IFC test)
            // along x centred on the plate (105 -/+ 27.5), 115.1 off the beam's axis and 30 off its web each side (as in
            // the part drawing); the joint in its grey (128, 128, 128), as the members in theirs.
            Assert.All(added, n => Assert.Equal(new System.Numerics.Vector4(128, 128, 128, 255) / 255f, n.Mesh.Primitives.Single().Material.FindChannel("BaseColor").Value.Color));
            IEnumerable<(double, double, double, double, double, double)> Boxes(IEnumerable<Node> nodes) => nodes.Select((n, i) => (n, i)).GroupBy(x => x.i / 14).Select(g => g.SelectMany(x => x.n.Mesh.Primitives.Single().GetVertexAccessor("POSITION").AsVector3Array().Select(p => System.Numerics.Vector3.Transform(p, x.n.WorldMatrix))).ToArray())
                .Select(b => (Math.Round(b.Min(p => p.X), 3), Math.Round(b.Max(p => p.X), 3), Math.Round(b.Min(p => p.Y), 3), Math.Round(b.Max(p => p.Y), 3), Math.Round(b.Min(p => p.Z), 3), Math.Round(b.Max(p => p.Z), 3))).OrderBy(b => b);
            Assert.Equal(new[] { (77.5, 132.5, 2874.9, 2894.9, -40d, -20d), (77.5, 132.5, 2874.9, 2894.9, 20d, 40d), (77.5, 132.5, 3105.1, 3125.1, -40d, -20d), (77.5, 132.5, 3105.1, 3125.1, 20d, 40d) }, Boxes(added.Skip(6)));
            var plate = added.Take(6).SelectMany(n => n.Mesh.Primitives.Single().GetVertexAccessor("POSITION").AsVector3Array().Select(p => System.Numerics.Vector3.Transform(p, n.WorldMatrix))).ToArray();
            Assert.Equal(new[] { 95f, 115, 2860, 3140, -60, 60 }, new[] { plate.Min(p => p.X), plate.Max(p => p.X), plate.Min(p => p.Y), plate.Max(p => p.Y), plate.Min(p => p.Z), plate.Max(p => p.Z) }.Select(v => (float)Math.Round(v, 3)));

            // The beam on the second column's top, as the Connections menu makes the family on the selected column and
            // beam: its 2 x 2 M20 anchors last, each its shank (14 faces), 20 across and 20 x 20 = 400 long, from its hole
            // at the mid plane of the column's 20 top plate (under the beam's 20 bottom plate under its flange at
            // 3000 - 120: 2850) down to 2450, 1.5 x (20 + 2) = 33 outside the IPE240's 240 x 120: x 6000 -/+ (120 + 33),
            // z -/+ (60 + 33).
            structure.AddElements(new StructureBaseElement[] { ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection), structure, new StructureElement[] { column2, beam }) });
            ZENTEZO.Editor.StructuralDesignJobs.Gltf(structure, withDetails);
            Assert.Equal(new[] { (5837d, 5857d, 2450d, 2850d, -103d, -83d), (5837d, 5857d, 2450d, 2850d, 83d, 103d), (6143d, 6163d, 2450d, 2850d, -103d, -83d), (6143d, 6163d, 2450d, 2850d, 83d, 103d) },
                Boxes(ModelRoot.Load(withDetails).DefaultScene.VisualChildren.Reverse().Take(4 * 14)));

            // Two pipes Ø 200 x 6 meeting at x 3000 (y 5000), the pipe splice from the menu on them: its end plates back to back
            // (20 thick, x 2980 to 3020), then its two plates (38 faces: 36 sides, 2 ends), each on its end plate's outer face
            // of its outline (332 across) and thickness (x 2960 to 2980, 3020 to 3040), and its four M20 bolts, each its shank
            // 20 across and as long as the group's 65 (20 + 20 + 25) about its hole on the first end plate's mid plane (3010).
            var pipes = new[] { 0d, 3000d }.Select(x => new SteelBeam(new Vector3d(x, 5000, 3000), new Vector3d(x + 3000, 5000, 3000), new CirclePipeSection(100, 6), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(pipes);
            structure.AddElements(new StructureBaseElement[] { ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltPipe), structure, pipes) });
            ZENTEZO.Editor.StructuralDesignJobs.Gltf(structure, withDetails);
            var splice = ModelRoot.Load(withDetails).DefaultScene.VisualChildren.Reverse().Take(2 * 38 + 4 * 14).Reverse().ToArray();
            (double, double, double, double) Size(IEnumerable<Node> group) { var p = group.SelectMany(n => n.Mesh.Primitives.Single().GetVertexAccessor("POSITION").AsVector3Array().Select(v => System.Numerics.Vector3.Transform(v, n.WorldMatrix))).ToArray(); return (Math.Round(p.Min(v => v.X), 3), Math.Round(p.Max(v => v.X), 3), Math.Round(p.Max(v => v.Y) - p.Min(v => v.Y), 3), Math.Round(p.Max(v => v.Z) - p.Min(v => v.Z), 3)); }
            Assert.Equal(new[] { (2960d, 2980d, 332d, 332d), (3020d, 3040d, 332d, 332d) }.Concat(Enumerable.Repeat((2977.5, 3042.5, 20d, 20d), 4)),
                new[] { splice.Take(38), splice.Skip(38).Take(38) }.Select(Size).OrderBy(b => b).Concat(Enumerable.Range(0, 4).Select(i => Size(splice.Skip(76 + 14 * i).Take(14)))));
        }

        // The portal written to STL as the menu does (each member's solid, in mm) and read back:
        // 44 triangles a member (as in glTF), spanning x -95 to 6095, y -100 to 100, z 0 to 3120.
        [Fact]
        public void PortalFrameIsWrittenToStlAndReadBack()
        {
            var (structure, _, _, _) = Portal();
            var file = Path.Combine(Path.GetTempPath(), "portal.stl");
            ZENTEZO.Editor.StructuralDesignJobs.Stl(structure, file);

            var back = STLDocument.Open(file);
            Assert.Equal(("portal", 3 * 44), (back.Name, back.Facets.Count));
            Assert.All(back.Facets, f => Assert.Equal(3, f.Vertices.Count));
            var points = back.Facets.SelectMany(f => f.Vertices).ToArray();
            double[] span(Func<ZENTEZO.SolidL.STL.Vertex, float> axis) => new[] { Math.Round(points.Min(axis), 3), Math.Round(points.Max(axis), 3) };
            Assert.Equal(new[] { -95d, 6095, -100, 100, 0, 3120 }, span(p => p.X).Concat(span(p => p.Y)).Concat(span(p => p.Z)));
        }

        // A building file's general settings in the newer layout: a first record of 59 values
        // (each value its own index, ".25" after the real ones, written with a dot) and a second
        // of 31; and node records of a result file (three 4-byte floats each) written and read.
        [Fact]
        public void BuildingFileSettingsAndResultRecordsAreRead()
        {
            var ints = new[] { 1, 2, 12, 13, 17, 18, 20, 21, 22, 25, 26, 27, 29, 30, 31, 32, 33, 35, 38, 40, 43 };
            var text = string.Join(",", Enumerable.Range(0, 59).Select(i => ints.Contains(i) ? i.ToString() : i + ".25")) + "\n\n" + string.Join(",", Enumerable.Repeat("0", 31)) + "\n";
            var info = ZENTEZO.Structures.ZENTEZOImport.BuildInfo.ReadInfo(new StreamReader(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(text))), out var isv14);
            Assert.True(isv14);
            Assert.Equal((1, 2, 3.25f, 17, 23.25f, 58.25f), (info.KAT, info.KOL, info.CDEP, info.LX, info.GZEM, info.SeismicSDı4));
            Assert.Equal((29, 0, -1), (info.KirDonGerOran, info.PDELTA, info.AutoSoilEffect));

            var stream = new MemoryStream();
            ZENTEZO.Structures.ZENTEZOImport.LantaViaHelper.WriteTypes(new[] { new KoorGlobal { X = 1, Y = 2, Z = 3 }, new KoorGlobal { X = 4, Y = 5, Z = 6 } }, new BinaryWriter(stream));
            Assert.Equal(24, stream.Length);
            var nodes = ZENTEZO.Structures.ZENTEZOImport.LantaViaHelper.ReadStructArray<KoorGlobal>(stream.ToArray());
            Assert.Equal((4f, 5f, 6f), (nodes[1].X, nodes[1].Y, nodes[1].Z));
        }

        static Dictionary<string, List<Dictionary<string, string>>> Tables(string text)
        {
            var tables = new Dictionary<string, List<Dictionary<string, string>>>();
            List<Dictionary<string, string>> rows = null;
            foreach (var line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                if (line.StartsWith("TABLE:"))
                    tables[line.Substring(6).Trim().Trim('"')] = rows = new List<Dictionary<string, string>>();
                else if (!line.StartsWith("END"))
                    rows.Add(System.Text.RegularExpressions.Regex.Matches(line, "(\\w+)=(\"[^\"]*\"|\\S+)").Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value));
            }
            return tables;
        }
    }
}
