using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Tools.CadConverters;
using ZENTEZO.Structures.Usermakros;

namespace Tests
{
    /// <summary>
    /// A value changed in an object's editor reaches the model as the window hands it on: it
    /// listens to the editors' MultiValueProperty (PropertyChangedFinish) and gives the objects
    /// the change names to the updater (StructuralDesignJobs.UpdateChangedObjects), which lays a
    /// changed group again.
    /// </summary>
    public class EditorChangesTests : System.IDisposable
    {
        public EditorChangesTests()
        {
            MultiValueProperty.setasync = false;
            MultiValueProperty.PropertyChangedFinish += StructuralDesignJobs.UpdateChangedObjects;
        }

        public void Dispose()
        {
            MultiValueProperty.PropertyChangedFinish -= StructuralDesignJobs.UpdateChangedObjects;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;
        }

        // File > New, two IPE80 beams 4 m long 6 m apart at 3000 (CAD lines to beams) and the
        // purlins between them: 5 IPE160 purlins (5954 between the flanges) and 4 rods of 1000
        // (CreatePurlinsAndBracesTests'). The purlin editor's Create Rods box unticked lays the
        // group again without its rods: 5 members, DEAD (2 x 4000 x 764.34 + 5 x 5954 x 2009.13)
        // x 78.5e-6 = 5175.2 N (with the rods 5238.4 N); ticked again, its 9 members are back.
        [Fact]
        public void RodsUntickedInThePurlinEditorLeaveTheGroup()
        {
            var structure = new Structure();
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            new ConverterManager(structure).ConvertBeams(new[] { 0, 6000 }.Select(x => new LinedEntityCad(new Vector3d(x, 0, 3000), new Vector3d(x, 4000, 3000)) { IsSelectable = true }).ToArray(), true, default);
            var purlins = new[] { new Purlin(LoadsToAnalysisTests.Held(structure.Elements.OfType<Beam>().ToArray<Frame>())) };
            StructuralDesignJobs.AddStructuralObjects(purlins);
            var rods = new MultiValueProperty(nameof(Purlin.IsCreateRod), purlins); // the editor's box

            rods.Value = false;
            Assert.Equal(5, purlins[0].Elements.OfType<Frame>().Count());
            Assert.Equal(5175.2, LoadsToAnalysisTests.Solve(structure, "DEAD")[0], 5175.2 * 1e-3);
            rods.Value = true;
            Assert.Equal(9, purlins[0].Elements.OfType<Frame>().Count());
        }

        // The Create menu's H frame scaffold along a 6 m CAD line, bays at most 2000, 700 wide,
        // two working stories (CreateScaffoldsAndCranesTests'): its size panel's splits hold its 3
        // bays and 2 lifts. Non-uniform distances ticked and 4 bays typed, its standards stand at
        // x 0, 1500, 3000, 4500, 6000 on both lines; 3 lifts typed, they rise to 3 x 2 m = 6000.
        // After File > Save and Open, the opened scaffold's non-uniform box unticked, its bays go
        // back to at most 2000: 6000 / 2000 = 3, standards at x 0, 2000, 4000, 6000.
        [Fact]
        public void BaysAndLiftsTypedInTheScaffoldSplitPanelsLayIt()
        {
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = new Structure();
            var scaffold = StructuralDesignJobs.AddScaffold(new[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) }, 0, 2000, 700, 2, 4);
            var scaffolds = new object[] { scaffold };
            Assert.Equal((3, 2), (scaffold.LengthSplit.N, scaffold.VerticalSplit.N));

            new MultiValueProperty(nameof(scaffold.IsNonUniformDistance), scaffolds).Value = true;
            new MultiValueProperty(nameof(scaffold.LengthSplit.N), scaffold.LengthSplit) { ParentObjectForRefresh = scaffolds }.Value = "4";
            new MultiValueProperty(nameof(scaffold.VerticalSplit.N), scaffold.VerticalSplit) { ParentObjectForRefresh = scaffolds }.Value = "3";
            var columns = scaffold.GetColumns();
            Assert.Equal(new[] { 0.0, 1500, 3000, 4500, 6000 }.SelectMany(x => new[] { x, x }), columns.Select(c => System.Math.Round(c.StartPoint.X, 3)).OrderBy(x => x));
            Assert.All(columns, c => Assert.Equal(6000, c.EndPoint.Z, 3));

            var model = Global.DegiskenlikMerkezi.CurrentContainer.Structure = ModelSavingTests.SavedAndOpened(Global.DegiskenlikMerkezi.CurrentContainer.Structure); // File > Save, then Open
            var opened = (ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldBase)model.StructureGroups.Single();
            new MultiValueProperty(nameof(opened.IsNonUniformDistance), new object[] { opened }).Value = false;
            Assert.Equal(new[] { 0.0, 2000, 4000, 6000 }.SelectMany(x => new[] { x, x }), opened.GetColumns().Select(c => System.Math.Round(c.StartPoint.X, 3)).OrderBy(x => x));
        }

        // The menu's end plate joint of an IPE240 beam (120 wide) on an HEA200 column's top
        // (ConnectionMakingTests' portal): its plate PL20x120x280 (240 + 2 x 20 long, z 2860 to
        // 3140). H 400 typed in its panel lays it 400 long about the beam's axis (z 2800 to 3200),
        // and it stays so when the joint is updated again (Edit > Update).
        [Fact]
        public void EndPlateHeightTypedInItsPanelIsLaid()
        {
            var structure = new Structure(false, true);
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = (ConnectionColumnToBeam1)ConnectionCreateHelper.CreateWithElements(typeof(ConnectionColumnToBeam1), structure, new StructureElement[] { column, beam });
            StructuralDesignJobs.AddStructuralObjects(joint); // the family chooser adds it to the model
            (string, double, double) Plate() { var z = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.Z, 3)).ToArray(); return (joint.EndPlate.GetSectionString(), z.Min(), z.Max()); }
            Assert.Equal(("PL20x120x280", 2860d, 3140d), Plate());

            new MultiValueProperty(nameof(PartPlateFrameEndRectangle.H), new object[] { joint.EndPlate }).Value = "400"; // the panel's H box
            Assert.Equal(("PL20x120x400", 2800d, 3200d), Plate());
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { joint });
            Assert.Equal(("PL20x120x400", 2800d, 3200d), Plate());
        }
    }
}
