using System;
using System.IO;
using System.Runtime.Serialization;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using Xunit;

namespace Tests
{
    public class ModelSavingTests
    {
        // The connections saved to a file by the window's "Save connections..." and read into
        // the model by its "Open connections into the model...".
        static void SavedAndOpened(ZENTEZO.Structures.Connections.DetailBase[] connections, Structure model)
        {
            var path = Path.GetTempFileName();
            ZENTEZO.Editor.StructuralDesignJobs.SaveConnections(connections, path);
            ZENTEZO.Editor.StructuralDesignJobs.OpenConnections(model, path);
            File.Delete(path);
        }

        // The model saved to a file by the window's File > Save... and opened by its Open...
        internal static Structure SavedAndOpened(Structure structure)
        {
            var path = Path.GetTempFileName();
            ZENTEZO.Editor.StructuralDesignJobs.SaveModel(structure, path);
            try
            {
                return ZENTEZO.Editor.StructuralDesignJobs.OpenModel(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A column and a beam on one HEA200 section and one S235 material, joined by an end plate
        // (as in ConnectionsTests: 20 thick, the beam's width 200 wide, its height 190 plus 2 x 20
        // long, so PL20x200x230; four bolts through the plate and the column's
        // flange, 20 + 10 + 25 = 55 long) and one load case, saved
        // to a file and opened again: the ends, the section's name and area, the material's name,
        // the plate, bolts and load case come back, and both members still share the one section
        // and the one material.
        [Fact]
        public void StructureSavedToFileOpensWithItsValuesAndSharedSectionAndMaterial()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.Connections.Add(endplate);
            structure.LoadManager.Add(new LoadCaseStatic("G"));

            var opened = SavedAndOpened(structure);

            var column2 = opened.Frames.OfType<SteelColumn>().Single();
            var beam2 = opened.Frames.OfType<SteelBeam>().Single();
            Assert.Equal(new Vector3d(6000, 0, 3000), beam2.DrawEnd);
            Assert.Equal("HEA200", beam2.Section.SectionName);
            Assert.Equal(5380, beam2.Section.Area);
            Assert.Equal("S235", beam2.FrameMaterial.Name);
            Assert.Same(column2.Section, beam2.Section);
            Assert.Same(column2.FrameMaterial, beam2.FrameMaterial);
            var endplate2 = Assert.IsType<ConnectionColumnToBeam1>(Assert.Single(opened.Connections));
            Assert.Equal("PL20x200x230", endplate2.EndPlate.GetSectionString());
            var bolts = ((BoltFrameEndPlate)Assert.Single(endplate2.Bolts)).AllBolts;
            Assert.Equal(4, bolts.Count);
            Assert.All(bolts, b => Assert.Equal(55, b.Length));
            Assert.Equal("G", Assert.Single(opened.LoadManager.LoadCases).Name);
        }

        // Opening a file that is no model, as the main window's Open does: an empty file, a text
        // file and a cut-off model are refused by the model's binary reader (SerializationException),
        // and a saved graph whose root is no Structure by the cast to Structure.
        [Fact]
        public void FileThatIsNoModelIsRefusedOnOpen()
        {
            var saved = new MemoryStream();
            new Serializer().Save(saved, new Structure(false, true));
            var model = saved.ToArray();
            var path = Path.GetTempFileName();
            Structure Open(byte[] bytes)
            {
                File.WriteAllBytes(path, bytes);
                return ZENTEZO.Editor.StructuralDesignJobs.OpenModel(path);
            }
            Assert.Throws<SerializationException>(() => Open(new byte[0]));
            Assert.Throws<SerializationException>(() => Open(System.Text.Encoding.UTF8.GetBytes("1 2 3\n")));
            Assert.Throws<SerializationException>(() => Open(model.Take(model.Length / 2).ToArray()));
            saved = new MemoryStream();
            new Serializer().Save(saved, new SerializationTests.Node());
            Assert.Throws<InvalidCastException>(() => Open(saved.ToArray()));
            File.Delete(path);
        }

        // An end plate joint whose plate is made 25 thick (its default width 200 and length 190 +
        // 2 x 20 = 230 kept) and whose bolt rows are set 80 apart (default 50): the detail saver's
        // text of the model, read into the model opened again without its joint, gives the one
        // joint on the opened column and beam, with a PL25x200x230 plate and its bolts 80 apart.
        [Fact]
        public void DetailSaverReadsTheJointBackOntoTheOpenedMembersWithItsValues()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                var hea = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" };
                var steel = new FrameSteelMaterial("S235");
                model.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel), new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, steel) });
                return model;
            }
            var structure = Model();
            var joint = new ConnectionColumnToBeam1 { Structure = structure };
            joint.CreateConnection((Frame)structure.Elements[0], (Frame)structure.Elements[1]);
            joint.EndPlate.Thickness = 25;
            joint.BoltEndPlate.VerticalGage = 80;
            foreach (var element in joint.GetAllElements())
                element.Create();
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { joint }, opened);

            var joint2 = Assert.IsType<ConnectionColumnToBeam1>(Assert.Single(opened.Connections));
            Assert.Equal((opened.Elements[0], opened.Elements[1]), ((StructureBaseElement)joint2.Column, (StructureBaseElement)joint2.Beam));
            Assert.Equal("PL25x200x230", joint2.EndPlate.GetSectionString());
            Assert.Equal(80, joint2.BoltEndPlate.VerticalGage);

            // Its settings taken onto a joint of the defaults on the first model's members: that
            // one gets the 25 plate and the 80 gage and stays on its own beam under its own id (2;
            // joint2's is 1, the opened model's first).
            var other = new ConnectionColumnToBeam1 { Structure = structure, IdNum = 2 };
            other.CreateConnection((Frame)structure.Elements[0], (Frame)structure.Elements[1]);
            var settings = Path.GetTempFileName();
            ZENTEZO.Editor.StructuralDesignJobs.SaveConnectionSettings(new ZENTEZO.Structures.Connections.DetailBase[] { joint2 }, settings);
            ZENTEZO.Editor.StructuralDesignJobs.ApplyConnectionSettings(new ZENTEZO.Structures.Connections.DetailBase[] { other }, settings);
            File.Delete(settings);
            Assert.Equal(("PL25x200x230", 80), (other.EndPlate.GetSectionString(), other.BoltEndPlate.VerticalGage));
            Assert.Same(structure.Elements[1], other.Beam);
            Assert.Equal((1, 2), (joint2.IdNum, other.IdNum));
        }

        // A steel beam (240 x 120) on a concrete column's haunch joint whose end plate is made 25
        // thick, saved by the detail saver and read into the model opened again: the joint stands
        // on the opened column and beam with its PL25 x 120 x (240 + 2 x 20) end plate, and its
        // footing plate of the defaults (0.08 m thick) again on the face under the haunch's foot
        // (x = 200 + 80 / 2 = 240, z = 3000 - 240 / 2 - 200 = 2680, the haunch 0.2 m high).
        [Fact]
        public void SteelBeamConcreteHaunchKeepsItsPartsThroughTheDetailSaver()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                model.AddElements(new StructureBaseElement[] { new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25")), new SteelBeam(new Vector3d(200, 0, 3000), new Vector3d(2200, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235")) });
                return model;
            }
            var structure = Model();
            var joint = new ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteHaunchConnection { Structure = structure };
            joint.CreateConnection((ConcreteColumn)structure.Elements[0], (Frame)structure.Elements[1]);
            joint.EndPlate.Thickness = 25;
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { joint }, opened);

            var read = Assert.IsType<ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteHaunchConnection>(Assert.Single(opened.Connections));
            Assert.Equal((opened.Elements[0], opened.Elements[1]), ((StructureBaseElement)read.ConcreteElement, (StructureBaseElement)read.Beam));
            Assert.Equal("PL25x120x280", read.EndPlate.GetSectionString());
            Assert.Equal(new Vector3d(240, 0, 2680), read.PlateFooting.Position);
        }

        // A fin plate joint (ConnectionFinPlate) of a secondary IPE240-like beam on a main beam's
        // mid-span, its fin plate made 12 thick and 120 long (defaults 10 and 100), saved by the
        // detail saver and read into the model opened again: it stands on the opened beams and
        // its fin plate keeps the 120 x 12.
        [Fact]
        public void FinPlateJointKeepsItsPlateThroughTheDetailSaver()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                var ipe = new WideFlangeSection(240, 6.2f, 9.8f, 120);
                model.AddElements(new StructureBaseElement[] { new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe, new FrameSteelMaterial("S235")), new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 6000, 3000), ipe, new FrameSteelMaterial("S235")) });
                return model;
            }
            var structure = Model();
            var joint = new ZENTEZO.Structures.Connections.BeamBeam.ConnectionFinPlate { Structure = structure };
            joint.CreateConnection((Frame)structure.Elements[0], (Frame)structure.Elements[1]);
            joint.ShearPlate.Thickness = 12;
            joint.ShearPlate.B = 120;
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { joint }, opened);

            var read = Assert.IsType<ZENTEZO.Structures.Connections.BeamBeam.ConnectionFinPlate>(Assert.Single(opened.Connections));
            Assert.Equal((opened.Elements[0], opened.Elements[1]), ((StructureBaseElement)read.MainBeam, (StructureBaseElement)read.SubBeam));
            Assert.Equal((120f, 12f), ((float)read.ShearPlate.B, (float)read.ShearPlate.Thickness));
        }

        // The general joints through the detail saver: the bolted joint of an IPE240 resting on
        // another (its two M20 bolts at x 3000 -/+ 27, y 30 on the contact face z 3120) and the
        // anchor joint of an HEA200 on a strip (its 322 x 332 x 20 base plate over 5 x 4
        // anchors), each read into the model opened again on the opened members with its parts.
        [Fact]
        public void GeneralJointsKeepTheirBoltsAndAnchorsThroughTheDetailSaver()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
                model.AddElements(new StructureBaseElement[] { new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, new FrameSteelMaterial("S235")), new SteelBeam(new Vector3d(3000, 0, 3240), new Vector3d(3000, 4000, 3240), ipe240, new FrameSteelMaterial("S235")),
                    new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 10000, 0), new Vector3d(6000, 10000, 0)) { B = 1000, D2 = 300 }, new SteelColumn(new Vector3d(3000, 10000, 0), new Vector3d(3000, 10000, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235")) });
                return model;
            }
            var structure = Model();
            var bolted = new ZENTEZO.Structures.Connections.GeneralConnection.GeneralBoltConnection { Structure = structure };
            bolted.CreateConnection((Frame)structure.Elements[0], (Frame)structure.Elements[1]);
            var anchored = new ZENTEZO.Structures.Connections.GeneralConnection.GeneralAnchorConnection { Structure = structure };
            anchored.CreateConnection((Frame)structure.Elements[2], (Frame)structure.Elements[3]);
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { bolted, anchored }, opened);

            var bolted2 = Assert.IsType<ZENTEZO.Structures.Connections.GeneralConnection.GeneralBoltConnection>(opened.Connections.First());
            Assert.Equal((opened.Elements[0], opened.Elements[1]), ((StructureBaseElement)bolted2.Main, (StructureBaseElement)bolted2.Sub));
            Assert.Equal(new[] { (2973d, 30d, 3120d), (3027d, 30d, 3120d) }, bolted2.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            var anchored2 = Assert.IsType<ZENTEZO.Structures.Connections.GeneralConnection.GeneralAnchorConnection>(opened.Connections.Last());
            var plate = Assert.IsType<ZENTEZO.Structures.Connections.Foundations.PartBasePlateBoxSection>(Assert.Single(anchored2.Parts));
            Assert.Equal((322f, 332f, 20f), (plate.Height, plate.Width, plate.Thickness));
            Assert.Same(opened.Elements[2], anchored2.Bolt.foundation);
            Assert.Equal(20, Assert.Single(anchored2.Anchors).Calculate3dBoltPositions().Length);
        }

        // A bolt group of 3 bolts set 60 and 80 apart, the third deleted, saved and read back: its
        // bolts stand at 0 and 60 (the third would be at 60 + 80 = 140).
        [Fact]
        public void BoltGroupKeepsItsSetSpacingsThroughTheSavedText()
        {
            var bolt = new BoltLinearGeneral { N1 = 3, N2 = 1, Distances1 = new[] { 60f, 80f }, DeleteBoltIndex = new[] { 2 } };
            var read = (BoltLinearGeneral)SaveGroupInfos.Parse(SaveGroupInfos.Create(bolt, null).ToString(), null).CreateObject();
            Assert.Equal(new[] { 60f, 80f }, read.Distances1);
            Assert.Equal(new[] { (0f, 0f), (60f, 0f) }, read.BoltsPositions.Select(p => (p.x, p.y)));
        }

        // A radial top plate on an HEA200 column made 25 thick and of radius 180 (defaults 20 and
        // sqrt(190^2 + 200^2) x 1.1 / 2 = 151.7), saved by the detail saver and read into the
        // model opened again: the detail stands on the opened column with the 25 x R180 plate.
        [Fact]
        public void RadialTopPlateKeepsItsValuesThroughTheDetailSaver()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                model.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" }, new FrameSteelMaterial("S235")) });
                return model;
            }
            var structure = Model();
            var detail = new ZENTEZO.Structures.Details.ColumnTopPlateRadialDetail { Structure = structure };
            detail.CreateDetail((SteelColumn)structure.Elements[0]);
            detail.ColumnTopPlate.Thickness = 25;
            detail.ColumnTopPlate.R = 180;
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { detail }, opened);

            var read = Assert.IsType<ZENTEZO.Structures.Details.ColumnTopPlateRadialDetail>(Assert.Single(opened.Connections));
            Assert.Same(opened.Elements[0], read.ParentFrame);
            Assert.Equal((25f, 180f), ((float)read.ColumnTopPlate.Thickness, (float)read.ColumnTopPlate.R));
        }

        // A cut element saved and opened: its values come back (bound offset 10, angle 30, the
        // cut option), while the main elements, which CutMain marks ExcludeFromAutoSaveV, are
        // not written and open empty.
        [Fact]
        public void CutElementOpensWithoutTheMembersExcludedFromSaving()
        {
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, new FrameSteelMaterial("S235"));
            var cut = new CutMain(beam, 10, PlaneCutOptionMulti.partialrayparallel) { IntersectAngle = 30 };

            var stream = new MemoryStream();
            new Serializer().Save(stream, cut);
            stream.Position = 0;
            var opened = new Serializer().Open<CutMain>(stream);

            Assert.Equal(10, opened.BoundOfset);
            Assert.Equal(30, opened.IntersectAngle);
            Assert.Equal(PlaneCutOptionMulti.partialrayparallel, opened.ElementPlaneCutOption);
            Assert.Null(opened.MainElement);
        }

        // A shed saved and opened as the main window does: two 4 m HEA200 columns 6 m apart with
        // 6 m rafters on them, the first truss template across the far ends, purlins in 3 panels
        // on the rafters (4 of 6 m, 2 m apart) and automatic column bases. The 19 members (2 + 2
        // + the truss's 8 + 4 purlins + 3 rods between them) and the purlins' sheeting (its Create
        // Sheeting box ticked as made), both groups and both bases (plate and concrete block,
        // the default 5 x 4 = 20 anchors) come back.
        [Fact]
        public void ShedWithTrussPurlinsAndColumnBasesOpensAsSaved()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" };
            var columns = new[] { 0, 6000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea200, steel)).ToArray();
            var r1 = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(0, 6000, 4000), hea200, steel);
            var r2 = new SteelBeam(new Vector3d(6000, 0, 4000), new Vector3d(6000, 6000, 4000), hea200, steel);
            structure.AddElements(columns.Concat<StructureBaseElement>(new[] { r1, r2 }).ToArray());
            var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 6000, 4000), new Vector3d(6000, 6000, 4000));
            var purlin = new ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin();
            purlin.SplitInfo.N = 3;
            purlin.CreatePurlin(r1, r2);
            structure.AddElements(truss);
            structure.AddElements(purlin);
            new ZENTEZO.Structures.AutoConnections.FoundationConnectionCreater().CreateDetails(structure, columns, true, false);

            var opened = SavedAndOpened(structure);

            Assert.Equal(20, opened.Elements.Count);
            Assert.Equal(4, opened.Frames.OfType<Frame>().Count(f => f.Section?.SectionName == "HEA200"));
            var truss2 = opened.StructureGroups.OfType<ZENTEZO.Structures.StructureGroups.Truses.Truss>().Single();
            Assert.Equal(6000, truss2.BottomChordBeams.Single().Length, 3);
            var purlin2 = opened.StructureGroups.OfType<ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin>().Single();
            Assert.Equal(new[] { 0.0, 2000, 4000, 6000 }, purlin2.GetGroupFrames().Select(f => System.Math.Round(f.Start.y, 3)));
            var bases = opened.Connections.Cast<ZENTEZO.Structures.Connections.Foundations.ConnectionCF1>().ToArray();
            Assert.Equal(2, bases.Length);
            Assert.All(bases, b => Assert.Equal((2, 20), (b.Parts.Length, b.Anchors.Single().Calculate3dBoltPositions().Length)));
        }

        // The part savers write materials, blocks, settings, the naming option, selection groups,
        // user parameters and shapes as text and read them back: two steels and a concrete with their
        // names and strengths (each reader takes its own type's records), a batten setting with its values (read from the third entry of the file's data,
        // where the settings saver reads).
        [Fact]
        public void PartSaversReadBackTheMaterialsAndBlocksTheyWrote()
        {
            var stream = new MemoryStream();
            FrameMaterialSaving.SaveMaterials(new FrameMaterial[] { new FrameSteelMaterial("S235") { fy = 235 }, new FrameConcreteMaterial { Name = "C30" }, new FrameSteelMaterial("S355") { fy = 355, fu = 470 } }, stream);
            var text = System.Text.Encoding.UTF8.GetString(stream.ToArray());

            var materials = FrameMaterialSaving.ReadMaterials(new[] { text, text, text });

            Assert.Equal(new[] { "S235", "S355", "C30" }, materials.Select(m => m.Name));
            Assert.Equal(new[] { 235f, 355f }, materials.OfType<FrameSteelMaterial>().Select(m => m.fy));
            Assert.Equal(470f, materials.OfType<FrameSteelMaterial>().Last().fu);

            stream = new MemoryStream();
            SettingsSaver.SaveSettings(new CoreApi.Settings.Setting[] { new ZENTEZO.Structures.Details.GroupBattenSetting { Distance = 500, PlateThickness = 10, IsMaxWeld = false } }, stream);
            var setting = (ZENTEZO.Structures.Details.GroupBattenSetting)SettingsSaver.ReadSettings(new[] { "", "", System.Text.Encoding.UTF8.GetString(stream.ToArray()) }).Single();
            Assert.Equal((500f, 10f, false), (setting.Distance, setting.PlateThickness, setting.IsMaxWeld));

            // The structure's naming order (Z first, descending), its named selection group with
            // the second of its two beams and a story 3000 high, each read back where its reader
            // looks (the naming option fifth from the end, the groups fourth from the end, the
            // user parameters the third entry); the group holds the beam of the structure it is
            // read into at the same place.
            var structure = new Structure(false, true) { NamingOption = new ZENTEZO.Structures.Namings.NamingSortOption { Direction1 = ZENTEZO.Structures.Namings.NamingDirection.Z, Dir1Ascending = false } };
            SteelBeam[] Beams() => new[] { 0, 1000 }.Select(y => new SteelBeam(new Vector3d(0, y, 0), new Vector3d(6000, y, 0), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(Beams());
            var roof = new ZENTEZO.Structures.Tools.SelectionGroup("Roof");
            roof.AddObject(new object[] { structure.Elements[1] });
            structure.AddSelectionGroup(roof);
            string Write(System.Action<Stream> write) { var s = new MemoryStream(); write(s); return System.Text.Encoding.UTF8.GetString(s.ToArray()); }
            var datas = new[] { Write(s => NamingOptionSaving.WriteNamingOption(structure, s)), Write(s => SelectingGroupingSaver.WriteSelectingGroup(structure, s)),
                Write(s => UserParameterSaver.WriteParameters(new ZENTEZO.Structures.Usermakros.UserMacroContainer[] { new ZENTEZO.Structures.Grids.Story(3000) }, s)), "", "" };
            var opened = new Structure(false, true);
            opened.AddElements(Beams());
            NamingOptionSaving.ReadNamingOption(opened, datas);
            SelectingGroupingSaver.ReadSelectingGroup(opened, datas);
            Assert.Equal((ZENTEZO.Structures.Namings.NamingDirection.Z, false), (opened.NamingOption.Direction1, opened.NamingOption.Dir1Ascending));
            Assert.Equal("Roof", Assert.Single(opened.Selectiongroups).Name);
            Assert.Same(opened.Elements[1], Assert.Single(opened.Selectiongroups[0].elements));
            // The blocks with their ids, the second holding the second beam (of the opened model),
            // and the tower stacking the second block.
            var block = new BuildingBlock { Id = 2 };
            block.Elements.Add(structure.Elements[1]);
            var tower = new TowerBlock();
            tower.Blocks.Add(block);
            var blocks = BlockSaver.ReadBlocks(opened, new[] { Write(s => BlockSaver.SaveBlocks(structure, new[] { tower }, new[] { new BuildingBlock { Id = 1 }, block }, s)) }, out var towers);
            Assert.Equal(new[] { 1, 2 }, blocks.Select(b => b.Id));
            Assert.Same(opened.Elements[1], Assert.Single(blocks[1].Elements));
            Assert.Same(blocks[1], Assert.Single(Assert.Single(towers).Blocks));
            Assert.Equal(3000f, ((ZENTEZO.Structures.Grids.Story)Assert.Single(UserParameterSaver.ReadParameters(datas))).StoryHeight);
            // A line between two points: the points it holds are saved before it, and it comes
            // back naming those two points, at their places.
            var line = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(1, 2, 3)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(4, 5, 6)));
            var shapes = ShapeSaver.ReadShapes(new[] { Write(s => ShapeSaver.SaveShapes(new ZENTEZO.Structures.Shapes.ShapeBase[] { line }, null, null, s)) });
            var line2 = shapes.OfType<ZENTEZO.Structures.Shapes.EdgeLine>().Single();
            Assert.Equal(new[] { line2.P1, line2.P2 }, shapes.OfType<ZENTEZO.Structures.Shapes.ShapePoint>());
            Assert.Equal((new Vector3d(1, 2, 3), new Vector3d(4, 5, 6)), (line2.P1.Position, line2.P2.Position));
            // A cylinder r 2, h 4 on the axis (0, 0, 0)-(0, 0, 10) comes back with its four circles
            // of radius 2 about its mid point h / 2 = (0, 0, 2), not its centre alone.
            var cylinder = new ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes.CylinderShape(new Vector3d(0, 0, 0), new Vector3d(0, 0, 10), 2, 4);
            var saved = Write(s => ShapeSaver.SaveShapes(null, null, new[] { cylinder }, s));
            var read = (ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes.predefineshapebase[])typeof(ShapeSaver).GetMethod("Readpredefineshapes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new[] { saved } });
            Assert.Equal(Enumerable.Repeat((new Vector3d(0, 0, 2), 2.0), 4), Assert.Single(read).Shape.Curves.Select(c => (c.Center, c.XRadius)));
        }
        // The crane double seat of ConnectionsTests (two HEA300 runway beams ending 20 either side
        // of an HEA300 base beam's axis, each bolted down 2 x 2 at x -117, -53 and 53, 117; the
        // two end plates bolted by 4) saved by the detail saver and read into the model opened
        // again: the seat stands on the opened beams with its bolts at the same places.
        [Fact]
        public void CraneSeatKeepsItsBeamsAndBoltsThroughTheDetailSaver()
        {
            Structure Model()
            {
                var model = new Structure(false, true);
                var hea300 = new WideFlangeSection(290, 8.5f, 14, 300);
                var steel = new FrameSteelMaterial("S235");
                model.AddElements(new StructureBaseElement[] { new SteelBeam(new Vector3d(0, -1000, 5000), new Vector3d(0, 1000, 5000), hea300, steel), new SteelBeam(new Vector3d(-6000, 0, 5290), new Vector3d(-20, 0, 5290), hea300, steel), new SteelBeam(new Vector3d(20, 0, 5290), new Vector3d(6000, 0, 5290), hea300, steel) });
                return model;
            }
            var structure = Model();
            var seat = new ZENTEZO.Structures.Connections.Cranes.ConnectionCraneDouble { Structure = structure };
            seat.CreateConnection((SteelBeam)structure.Elements[0], (SteelBeam)structure.Elements[1], (SteelBeam)structure.Elements[2]);
            var opened = Model();
            SavedAndOpened(new ZENTEZO.Structures.Connections.DetailBase[] { seat }, opened);

            var read = Assert.IsType<ZENTEZO.Structures.Connections.Cranes.ConnectionCraneDouble>(Assert.Single(opened.Connections));
            Assert.Equal(opened.Elements, new StructureBaseElement[] { read.BaseBeam, read.CraneBeam1, read.CraneBeam2 });
            Assert.Equal(new[] { -117d, -53d, 53d, 117d }, read.Bolt1.AllBolts.Concat(read.Bolt2.AllBolts).Select(b => System.Math.Round(b.Point.X, 3)).Distinct().OrderBy(x => x));
            Assert.Equal(4, read.Bolt.AllBolts.Count);
        }

        // Two beams, each its own assembly marked B1 and B2: the assembly saver writes the two
        // assemblies, and a model reading them (the assemblies eighth from the end, the beams'
        // part records seventh) holds B1 and B2 with the keys they were saved with.
        [Fact]
        public void AssemblySaverReadsBackTheAssembliesItWrote()
        {
            var structure = new Structure(false, true);
            structure.AddElements(new[] { 0, 1000 }.Select(y => new SteelBeam(new Vector3d(0, y, 0), new Vector3d(6000, y, 0), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"))).ToArray());
            var assemblies = structure.Elements.Select((e, i) => new ZENTEZO.Structures.Namings.DrawingAssembly(new ZENTEZO.Structures.Namings.IDrawingPart[] { e }) { Name = "B" + (i + 1) }).ToArray();
            var stream = new MemoryStream();
            NamingSaver.WriteAssemblies(structure, structure.GetProjectParts(), stream);
            var opened = new Structure(false, true);
            var parts = new MemoryStream();
            NamingSaver.WriteNamings(structure, structure.GetProjectParts(), parts);
            var file = new[] { System.Text.Encoding.UTF8.GetString(stream.ToArray()), System.Text.Encoding.UTF8.GetString(parts.ToArray()), "", "", "", "", "", "" };
            NamingSaver.ReadNamings(file, opened);
            NamingSaver.ReadAssemblies(file, opened);
            Assert.Equal(assemblies.Select(a => (a.Name, a.UniqueName)), opened.Assemblies.Select(a => (a.Name, a.UniqueName)));
        }

        // The one field the string writer puts between its separators.
        static string WrittenField(System.Action<StringDataWriter> write)
        {
            var stream = new MemoryStream();
            var writer = new StringDataWriter(stream);
            write(writer);
            writer.Flush();
            stream.Position = 0;
            return new StreamReader(stream).ReadToEnd().Split(new[] { StringDataWriter.SeperatorString }, System.StringSplitOptions.RemoveEmptyEntries).Single();
        }

        // A float vector (1.5, -2.25, 3) written by the string writer reads back as the same three
        // components through the reader's vector parser.
        [Fact]
        public void StringWriterFloatVectorReadsBackItsComponents()
        {
            var v = StringDataReader.ReadVector3f(WrittenField(w => w.WriteVector(new Vector3f(1.5f, -2.25f, 3f))));
            Assert.Equal((1.5f, -2.25f, 3f), (v.x, v.y, v.z));
        }

        // A plane through (0.5, 1.25, -2) with the normal (0, 0.6, 0.8) written by the string
        // writer reads back with that origin and normal.
        [Fact]
        public void StringWriterPlaneReadsBackItsOriginAndNormal()
        {
            var plane = StringDataReader.ReadPlane3d(WrittenField(w => w.WritePlane(new PlaneD(new Vector3d(0.5, 1.25, -2), new Vector3d(0, 0.6, 0.8)))));
            Assert.Equal((0.5, 1.25, -2.0), (plane.Origin.x, plane.Origin.y, plane.Origin.z));
            Assert.Equal((0.0, 0.6, 0.8), (System.Math.Round(plane.Normal.x, 9), System.Math.Round(plane.Normal.y, 9), System.Math.Round(plane.Normal.z, 9)));
        }
    }
}
