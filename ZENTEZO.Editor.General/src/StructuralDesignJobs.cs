using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CadDrawing.AutomaticCreator;
using CadDrawing.DrawingPages;
using Designer;
using nDrawing;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Solvers.TimeHistory;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Serialization;
using ZENTEZO.SolidL.STL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Export;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Saving.Dets;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureGroups.ColumnGroup;
using ZENTEZO.Structures.StructureGroups.Cranes;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureGroups.WindWall;
using ZENTEZO.Structures.Tools.CopyOperations;
using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.Updaters;
using ZENTEZO.Structures.Usermakros;
using Calculator = Designer.Calculator;
using Column = ZENTEZO.Structures.StructureElements.Frames.Column;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor
{
    /// <summary>
    /// The main window's jobs that need no window (they touch no WPF type): the menu runs them on
    /// its model and shows what they give.
    /// </summary>
    public static class StructuralDesignJobs
    {
        /// <summary>
        /// The objects given to AddStructuralObjects since the last UpdateStructuralObjects.
        /// </summary>
        static readonly List<StructureBaseElement> structuralobjects = new List<StructureBaseElement>();

        /// <summary>
        /// Adds the objects to the documents' current model (once each), and keeps them for the
        /// next UpdateStructuralObjects.
        /// </summary>
        public static void AddStructuralObjects(params StructureBaseElement[] objects)
        {
            Global.DegiskenlikMerkezi.CurrentContainer.Structure?.AddElements(objects);
            foreach (var o in objects)
                if (!structuralobjects.Contains(o))
                    structuralobjects.Add(o);
        }

        /// <summary>
        /// A copy of the truss template laid between the two selected columns' heads, added to the
        /// model.
        /// </summary>
        public static Truss AddTruss(Truss template, object[] selected)
        {
            var columns = selected.OfType<Column>().ToArray();
            var truss = (Truss)template.CreateCopyProperties();
            truss.CreateTruss(columns[0].End, columns[1].End, columns[0], columns[1]);
            AddStructuralObjects(truss);
            return truss;
        }

        /// <summary>
        /// A scaffold along the selected CAD lines, each line one of its edges, H frame (0) or
        /// flange (1), its bays at most step long, width wide, of the working stories and load class
        /// (1 to 6) given, laid at once.
        /// </summary>
        public static ScaffoldBase AddScaffold(object[] selected, int kind, float step, float width, int stories, int loadclass)
        {
            var edges = selected.OfType<LinedEntityCad>().Select(l => (EdgeBase)new EdgeLine(new ShapePoint(l.BuferDouble[0]), new ShapePoint(l.BuferDouble[1]))).ToArray();
            ScaffoldBase scaffold = kind == 0 ? new ScaffoldH(edges) : new ScaffoldFlans(edges);
            (scaffold.StepLength, scaffold.B, scaffold.WorkingStoryCount, scaffold.LoadType) = (step, width, stories, (ScaffoldLoadType)(loadclass - 1));
            AddStructuralObjects(scaffold);
            UpdateStructuralObjects();
            return scaffold;
        }

        /// <summary>
        /// A crane on the selected runway beams: those on the first one's line its left runway, the
        /// others its right one; its cases (CraneLoadCase) added to the model's.
        /// </summary>
        public static CraneMacroGeneral AddCrane(object[] selected)
        {
            var beams = selected.OfType<Frame>().ToArray();
            var axis = RayD.FromPoints(beams[0].StartPoint, beams[0].EndPoint);
            bool OnAxis(Vector3d p) => (axis.ClosestPointTo(p) - p).Length < 1e-3;
            var left = beams.Where(b => OnAxis(b.StartPoint) && OnAxis(b.EndPoint)).ToArray();
            var crane = new CraneMacroGeneral(left, beams.Except(left).ToArray());
            AddStructuralObjects(crane);
            crane.Structure.LoadManager.AddLoadCase(crane.CraneLoadCase().LoadCases);
            return crane;
        }

        /// <summary>
        /// A wind wall between the two selected columns, from the first one's foot to the other's
        /// head, its wind column midway of the first one's section, its wall the height given,
        /// sheeted across it.
        /// </summary>
        public static StructureBaseElement[] AddWindWall(object[] selected, float wallheight)
        {
            var columns = selected.OfType<SteelColumn>().ToArray();
            Vector3d start = columns[0].Start, end = columns[1].End;
            var elements = new WindWallCreater { WallHeight = wallheight, ColumnSection = columns[0].Section }.CreateElements(columns[0], columns[1], start, end, (start + end) * 0.5, new Vector3d(0, 0, 1).Cross(end - start).Normalize());
            AddStructuralObjects(elements);
            UpdateStructuralObjects();
            return elements;
        }

        /// <summary>
        /// The built-up column families, in the order the menu numbers them.
        /// </summary>
        static readonly Type[] columngroups = { typeof(DoubleWideFlange), typeof(DoubleChannel), typeof(ChannelWideflange), typeof(FourAngelGroup), typeof(DoubleWideFlangeCrane), typeof(DoubleWideFlangeDoubleCrane), typeof(DoubleChannelCrane) };

        /// <summary>
        /// A built-up column of the family (its number in columngroups) on each selected CAD line,
        /// from its lower end up to its upper end's height, laid at once.
        /// </summary>
        public static ColumnGroup[] AddColumnGroups(object[] selected, int family)
        {
            var groups = selected.OfType<LinedEntityCad>().Select(l => l.BuferDouble.OrderBy(p => p.Z).ToArray()).Select(p => (ColumnGroup)Activator.CreateInstance(columngroups[family], p[0], (float)(p[1].Z - p[0].Z))).ToArray();
            AddStructuralObjects(groups);
            UpdateStructuralObjects();
            return groups;
        }

        /// <summary>
        /// Rebuilds the kept groups from their parameters, and updates them and what depends on them.
        /// </summary>
        public static void UpdateStructuralObjects()
        {
            var objects = structuralobjects.ToArray();
            structuralobjects.Clear();
            Updater.UpdateObjectTree(objects.Cast<object>().ToArray());
        }

        /// <summary>
        /// A value changed in an editor (MultiValueProperty.PropertyChangedFinish): the objects the
        /// change names for refresh are laid again with what depends on them.
        /// </summary>
        public static void UpdateChangedObjects(PropertyCahngedInfo info)
        {
            Updater.UpdateObjectTree(info.Property.GetParentObjectForRefresh());
        }

        /// <summary>
        /// Rods on the selected frames, laid at once.
        /// </summary>
        public static RodGroup AddRods(object[] selected)
        {
            var rods = new RodGroup(selected.OfType<Frame>().ToArray());
            AddStructuralObjects(rods);
            UpdateStructuralObjects();
            return rods;
        }

        /// <summary>
        /// A space purlin between the two selected beams: on each purlin line two top chords the
        /// width apart, a bottom chord the depth under them, in the panels given, added to the model.
        /// </summary>
        public static SpacePurlin AddSpacePurlin(object[] selected, float width, float depth, int panels)
        {
            var purlin = new SpacePurlin { TopMainFrameWidth = width, BottomDistance = depth };
            purlin.InnerSplitInfo.N = panels;
            purlin.CreatePurlin(selected.OfType<Frame>().ToArray());
            AddStructuralObjects(purlin);
            return purlin;
        }

        /// <summary>
        /// The surface on the four corners the two selected CAD lines give (the ends of the first,
        /// then of the second: two opposite sides drawn the same way), each side in the panels
        /// given.
        /// </summary>
        static Surface4Edge Surface(object[] selected, int panels)
        {
            var p = selected.OfType<LinedEntityCad>().SelectMany(l => l.BuferDouble).ToArray();
            var surface = new Surface4Edge(p[0], p[1], p[3], p[2]);
            surface.SplitU.N = panels;
            return surface;
        }

        /// <summary>
        /// A space truss over the selected CAD lines' surface, its top the depth over it at each
        /// corner, added to the model.
        /// </summary>
        public static SpaceTruss AddSpaceTruss(object[] selected, float depth, int panels)
        {
            var truss = new SpaceTruss { H1 = depth, H2 = depth, H3 = depth, H4 = depth };
            truss.CreateTruss(Surface(selected, panels));
            AddStructuralObjects(truss);
            return truss;
        }

        /// <summary>
        /// A space beamer on the grid of the selected CAD lines' surface, laid at once.
        /// </summary>
        public static SpaceBeamer AddSpaceBeamer(object[] selected, int panels)
        {
            var beamer = new SpaceBeamer(Surface(selected, panels));
            AddStructuralObjects(beamer);
            UpdateStructuralObjects();
            return beamer;
        }

        /// <summary>
        /// A beam group of the selected frames, laid at once: its steel beams stand on the frames'
        /// lines in their place, and the frames leave the model.
        /// </summary>
        public static BeamGroup AddBeamGroup(object[] selected)
        {
            var frames = selected.OfType<Frame>().ToArray();
            var group = new BeamGroup(frames);
            foreach (var frame in frames)
                frame.Delete();
            AddStructuralObjects(group);
            UpdateStructuralObjects();
            return group;
        }

        /// <summary>
        /// Braces of the family (0 X, 1 diagonal, 2 up to the middle of the top, 3 down to the
        /// middle of the bottom) between the two selected columns, added to the model.
        /// </summary>
        public static BraceGroup AddBraces(object[] selected, int family)
        {
            var columns = selected.OfType<Frame>().ToArray();
            Frame column1 = columns[0], column2 = columns[1];
            var braces = new Func<BraceGroup>[] { () => new BraceGroupX(column1, column2), () => new DiagonalGroup(column1, column2),
                () => new BraceGroupTopSlope(column1, column2), () => new BraceGroupBottomSlope(column1, column2) }[family]();
            AddStructuralObjects(braces);
            return braces;
        }

        /// <summary>
        /// A new detail of the type, made by the function (its CreateDetail on the selected
        /// members), added to the model.
        /// </summary>
        public static T AddDetail<T>(Action<T> create) where T : DetailBase, new()
        {
            var detail = new T();
            create(detail);
            AddStructuralObjects(detail);
            return detail;
        }

        /// <summary>
        /// The corners of the selected CAD lines in order round them: the first line's start, then
        /// each line's far end, taking next the line that goes on from where the last one ended.
        /// </summary>
        static Vector3d[] Corners(object[] selected)
        {
            var lines = selected.OfType<LinedEntityCad>().Select(l => (l.BuferDouble[0], l.BuferDouble[1])).ToList();
            var corners = new List<Vector3d> { lines[0].Item1 };
            var end = lines[0].Item2;
            lines.RemoveAt(0);
            while (lines.Count > 0)
            {
                corners.Add(end);
                var next = lines.OrderBy(l => Math.Min(l.Item1.DistanceTo(end), l.Item2.DistanceTo(end))).First();
                lines.Remove(next);
                end = next.Item1.DistanceTo(end) < next.Item2.DistanceTo(end) ? next.Item2 : next.Item1;
            }
            return corners.ToArray();
        }

        /// <summary>
        /// A concrete floor inside the selected CAD lines, of the default concrete and a flat
        /// section of the thickness, added to the model.
        /// </summary>
        public static FloorConcrete AddFloor(object[] selected, float thickness)
        {
            var floor = new FloorConcrete(new Wire(Corners(selected)))
            {
                Material = DefaultMaterials.defaultconcretematerial,
                Section = new FloorSectionDuz { TConcrete = thickness },
            };
            AddStructuralObjects(floor);
            return floor;
        }

        /// <summary>
        /// A mat slab inside the selected CAD lines, of the default concrete and the thickness,
        /// added to the model.
        /// </summary>
        public static MatSlab AddMatSlab(object[] selected, float thickness)
        {
            var slab = new MatSlab { Thickness = thickness, Material = DefaultMaterials.defaultconcretematerial };
            slab.CreateMatSlab(new Wire(Corners(selected)));
            AddStructuralObjects(slab);
            return slab;
        }

        /// <summary>
        /// A composite floor on the deck section inside the selected CAD lines, added to the model.
        /// </summary>
        public static FloorKompozit AddCompositeFloor(object[] selected, DeckSection deck)
        {
            var floor = new FloorKompozit(new Wire(Corners(selected)), deck.CreateCopy());
            AddStructuralObjects(floor);
            return floor;
        }

        /// <summary>
        /// A steel plate of the thickness on the corners of the selected CAD lines, added to the
        /// model.
        /// </summary>
        public static SteelPlate AddSteelPlate(object[] selected, float thickness)
        {
            var plate = new SteelPlate(Corners(selected), new SteelPlateSection("PL" + thickness, thickness));
            AddStructuralObjects(plate);
            return plate;
        }

        /// <summary>
        /// A sheeting of the weight per area (kN/m²) on the corners of the selected CAD lines,
        /// added to the model.
        /// </summary>
        public static Sheeting AddSheeting(object[] selected, float weight)
        {
            var sheeting = new Sheeting(Corners(selected), new SheetingSection { UnitAreaWeight = weight });
            AddStructuralObjects(sheeting);
            return sheeting;
        }

        /// <summary>
        /// A single footing bx by by, h high, under the foot (the lower end) of each selected
        /// column, added to the model.
        /// </summary>
        public static FoundationSingle[] AddFootings(object[] selected, float bx, float by, float h)
        {
            var footings = selected.OfType<Column>().Select(c => new FoundationSingle(c.Start.Z <= c.End.Z ? c.Start : c.End) { Bx = bx, By = by, h1 = h }).ToArray();
            AddStructuralObjects(footings);
            return footings;
        }

        /// <summary>
        /// A strip footing b wide and d deep along each selected CAD line, added to the model.
        /// </summary>
        public static FoundationContinuous[] AddStripFootings(object[] selected, float b, float d)
        {
            var strips = selected.OfType<LinedEntityCad>().Select(l => new FoundationContinuous(l.BuferDouble[0], l.BuferDouble[1]) { B = b, D2 = d }).ToArray();
            AddStructuralObjects(strips);
            return strips;
        }

        /// <summary>
        /// A tie beam b wide and h high between the first two selected single footings (from the
        /// first one's point to the second one's), added to the model.
        /// </summary>
        public static TieBeam AddTieBeam(object[] selected, float b, float h)
        {
            var footings = selected.OfType<FoundationSingle>().ToArray();
            var tiebeam = new TieBeam(footings[0].Node.NodeLocation, footings[1].Node.NodeLocation) { B = b, H = h };
            AddStructuralObjects(tiebeam);
            return tiebeam;
        }

        /// <summary>
        /// What the window lists and draws: the model's members, groups, connections, load cases,
        /// grids and storeys as they are now, and the CAD lines still to convert.
        /// </summary>
        public static object[] ModelObjects(Structure structure, LinedEntityCad[] cadlines) => structure.Elements.Cast<object>().Concat(structure.StructureGroups).Concat(structure.Details).Concat(structure.LoadManager.LoadCases).Concat(structure.AksSystem.Grids).Concat(structure.AksSystem.Stories).Concat(cadlines.Where(l => l.IsSelectable)).ToArray();

        /// <summary>
        /// A CAD line on each segment of the drawing's lines and polylines, in the file's
        /// coordinates (the drawing holds Y negated), selectable until converted.
        /// </summary>
        public static LinedEntityCad[] CadLines(DrawingBase drawing) => drawing.Entities.Where(e => e is nDrawing.Line || e is nDrawing.PoliLine).SelectMany(e => e.ToLines())
            .Select(l => new LinedEntityCad(new Vector3d(l[0].X, -l[0].Y, 0), new Vector3d(l[1].X, -l[1].Y, 0)) { IsSelectable = true }).ToArray();

        /// <summary>
        /// A wall along each selected CAD line, h1 high at its start and h2 at its end, as thick as
        /// given, built in the model.
        /// </summary>
        public static Wall2PH[] AddWalls(object[] selected, float h1, float h2, float thickness)
        {
            var walls = selected.OfType<LinedEntityCad>().Select(l => new Wall2PH(l.BuferDouble[0], l.BuferDouble[1], h1, h2) { Thickness = thickness }).ToArray();
            AddStructuralObjects(walls);
            UpdateStructuralObjects();
            return walls;
        }

        /// <summary>
        /// A door on the first selected CAD line, h high, built in the model; the model's walls are
        /// built again, taking it as their opening where it stands in them.
        /// </summary>
        public static Door AddDoor(object[] selected, float h)
        {
            var line = selected.OfType<LinedEntityCad>().First();
            var door = new Door(line.BuferDouble[0], line.BuferDouble[1], h);
            AddStructuralObjects(door);
            Updater.UpdateObjectTree(new object[] { door }.Concat(door.Structure.Elements.OfType<Wall2PH>()).ToArray());
            return door;
        }

        /// <summary>
        /// A stair along the first selected CAD line rising h, laid in the model (its sizes in the
        /// model's units).
        /// </summary>
        public static Stair AddStair(object[] selected, float h)
        {
            var line = selected.OfType<LinedEntityCad>().First();
            var stair = new Stair();
            AddStructuralObjects(stair);
            stair.CreateStair(line.BuferDouble[0], line.BuferDouble[1], h);
            UpdateStructuralObjects();
            return stair;
        }

        /// <summary>
        /// A handrail along the selected frames from the first one's start, laid in the model (its
        /// sizes in the model's units).
        /// </summary>
        public static HandRailling AddHandRailling(object[] selected)
        {
            var frames = selected.OfType<Frame>().ToArray();
            var start = frames[0].StartPoint;
            var railing = new HandRailling();
            AddStructuralObjects(railing);
            railing.CreateHandRailling(frames, start);
            UpdateStructuralObjects();
            return railing;
        }

        public static T[] Cases<T>(Structure structure) where T : LoadCaseBase => structure.LoadManager.LoadCases.OfType<T>().ToArray();

        public static CodeGroup Group(Structure structure) => structure.DesignCodeGroup ?? (structure.DesignCodeGroup = new CodeGroup());

        /// <summary>
        /// The load, made in the load case selected with the objects (else the model's first live
        /// case), put on each of the objects where the model keeps it.
        /// </summary>
        static void AddLoads(Structure structure, object[] selected, IEnumerable<object> objects, Func<LoadCaseStatic, Load> load)
        {
            var loadcase = selected.OfType<LoadCaseStatic>().FirstOrDefault() ?? Cases<LoadCaseStatic>(structure).First(c => c.CaseType == LoadCaseType.Live);
            foreach (var o in objects.ToArray())
                structure.Loads.AddLoad(o, load(loadcase));
        }

        /// <summary>
        /// A uniform load downward (kN/m) along each selected member.
        /// </summary>
        public static void AddDistributedLoad(Structure structure, object[] selected, double load) => AddLoads(structure, selected, selected.OfType<Frame>(),
            c => new YayılıLoadsFrame(c, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = load, LoadValue2 = load, LoadDistance2 = 1 });

        /// <summary>
        /// A point load downward (kN) on each selected member, the distance (the model's length)
        /// from its start.
        /// </summary>
        public static void AddPointLoad(Structure structure, object[] selected, double load, double distance) => AddLoads(structure, selected, selected.OfType<Frame>(),
            c => new TekilLoadsFrame(c, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = load, DistType = LoadDistanceType.Gerçek, LoadDistance = (float)distance });

        /// <summary>
        /// The joints at the selected members' ends, once each.
        /// </summary>
        public static NodeSt[] Joints(object[] selected) => selected.OfType<Frame>().SelectMany(f => f.Joints).Where(n => n != null).Distinct().ToArray();

        /// <summary>
        /// A force (kN) and moment (kN·m) along the global axes at each joint at the selected
        /// members' ends.
        /// </summary>
        public static void AddJointLoad(Structure structure, object[] selected, double fx, double fy, double fz, double mx, double my, double mz) => AddLoads(structure, selected, Joints(selected),
            c => new NodePointLoad(c, LoadAddType.User) { Fx = fx, Fy = fy, Fz = fz, Mx = mx, My = my, Mz = mz });

        /// <summary>
        /// A load downward (kN/m²) on each selected floor, plate, sheeting or shear wall.
        /// </summary>
        public static void AddSurfaceLoad(Structure structure, object[] selected, double load) => AddLoads(structure, selected,
            selected.Where(o => o is Floor || o is SteelPlate || o is Sheeting || o is ShearWall),
            c => new SurfaceLoad(c, (float)load, LoadAddType.User, YayılıLoadDirection.Gravity));

        /// <summary>
        /// A uniform temperature change (°C) of each selected member.
        /// </summary>
        public static void AddTemperatureLoad(Structure structure, object[] selected, double change) => AddLoads(structure, selected, selected.OfType<Frame>(),
            c => new TemperatureLoad(c, LoadAddType.User) { DeltaTemperature = (float)change });

        /// <summary>
        /// The code's combinations of the structure's load cases (after the solver's analysis where
        /// one is given), added to the structure (those it has by name already are not added again).
        /// </summary>
        public static void Combinations(Structure structure, CodeDesignerBase code, Solver solver = null)
        {
            structure.LoadManager.AddLoadCombination((code.CreateLoadsAfterAnalysis(solver ?? new Solver(structure.GetFiniteElementStructure())) ?? new LoadCaseBase[0]).OfType<LoadCombination>().Where(c => structure.LoadManager.LoadCombinations.All(d => d.Name != c.Name)).ToArray());
        }

        /// <summary>
        /// The model's modal cases solved (a modal case MODAL made in the model first where it has
        /// none).
        /// </summary>
        public static LoadCaseModal[] Modal(Structure structure)
        {
            var fe = structure.GetFiniteElementStructure();
            if (Cases<LoadCaseModal>(structure).Length == 0)
                structure.LoadManager.Add(new LoadCaseModal { Name = "MODAL" });
            var cases = Cases<LoadCaseModal>(structure);
            new Solver(fe).SolveModal(cases);
            return cases;
        }

        /// <summary>
        /// The ground motion of the record file (time, m/s²) solved on the modes, as the time
        /// history case of the file's name.
        /// </summary>
        public static LoadCaseTimeHistory TimeHistory(Structure structure, string file)
        {
            var fe = structure.GetFiniteElementStructure();
            var history = new LoadCaseTimeHistory { Name = Path.GetFileNameWithoutExtension(file), Function = new TimeHistoryFunction(file), ModalCase = new LoadCaseModal { Name = "MODAL" } };
            fe.LoadManager.Add(history);
            new Solver(fe).SolveTimeHistory(new[] { history });
            return history;
        }

        /// <summary>
        /// The dead cases staged, the foundation first, then storey by storey, and solved.
        /// </summary>
        public static void ConstructionStages(Structure structure)
        {
            var fe = structure.GetFiniteElementStructure();
            fe.LoadManager.Add(Cases<LoadCaseStatic>(structure).Where(c => c.CaseType == LoadCaseType.Dead).Select(c => new FiniteElements.Loads.LoadCases.StagedConstructions.StagedConstructionLoad(c, new Structures.Loads.AutomaticStagedConstruction(structure).Calculate())).ToArray());
            new Solver(fe).SolveStagedConstructions();
        }

        /// <summary>
        /// Analyses the model for its static load cases, makes the code's combinations and designs
        /// the steel members by the code the function makes, in the structure's code group (its
        /// earthquake code EC8 of the parameters given).
        /// </summary>
        public static CodeDesignerBase Design(Structure structure, Func<Structure, CodeGroup, CodeDesignerBase> code, TsEarthquakeInfoEc8 earthquakeinfo)
        {
            var group = Group(structure);
            var designer = code(structure, group);
            group.SteelCode = (SteelCodeBase)designer;
            group.EartQuakeCode = new Ec8_1(structure, group, earthquakeinfo);
            var solver = new Solver(structure.GetFiniteElementStructure());
            solver.SolveLinearStatic(Cases<LoadCaseStatic>(structure), out _);
            Combinations(structure, designer, solver);
            new Calculator(true).CalculateSteel(structure, designer);
            new Calculator(true).Calculate(structure);
            return designer;
        }

        /// <summary>
        /// Solves the static cases, adds TS 500's combinations and designs the concrete members.
        /// </summary>
        public static void ConcreteDesign(Structure structure)
        {
            var code = new TsConcrete(structure, Group(structure));
            var solver = new Solver(structure.GetFiniteElementStructure());
            solver.SolveLinearStatic(Cases<LoadCaseStatic>(structure), out _);
            Combinations(structure, code, solver);
            (Group(structure).ConcreteCode = code).RunDesign();
        }

        /// <summary>
        /// The older design checks of the model, its static cases analysed first (RunForceAnal).
        /// </summary>
        public static void OlderDesignChecks(Structure structure)
        {
            KesitHesap.TasarYonet.TasarimKomut(KesitHesap.TasarYonet.Komutlar.YeniTasarim, structure);
            KesitHesap.TasarYonet.Yonet().RunForceAnal(null, structure.GetFiniteElementStructure());
            KesitHesap.TasarYonet.Yonet().RunDesign();
        }

        /// <summary>
        /// The basement height the code gives (0 without a basement), the structure's blocks made
        /// for that basement.
        /// </summary>
        public static double Basement(Structure structure, EartQuakeCodeBase code)
        {
            structure.CalculateBlocks(code);
            return code.GetDepremAltKotuYüksekliği() ?? 0;
        }

        /// <summary>
        /// The storey checks of the code under its equivalent earthquake cases EX and EY, solved
        /// first; the Earthquake report shows them.
        /// </summary>
        public static void StoryDrifts(EsdegerEarthQuakeBase code)
        {
            var cases = Cases<LoadCaseStatic>(code.Yapı).Where(c => c.Name == "EX" || c.Name == "EY").ToArray();
            new Solver(code.Yapı.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            foreach (var earthquake in cases)
                code.ControlStoryDrifts(earthquake, earthquake.Name == "EX", Basement(code.Yapı, code));
        }

        /// <summary>
        /// The steel members' weight (kg) per design name: their volume (CalculateSteelType)
        /// times the structure's steel density.
        /// </summary>
        public static IEnumerable<(string Key, double Value)> SteelWeight(Structure structure) => new Structures.Metraj.StructureWeightCalculater(structure).CalculateSteelType().Select(w => (w.Key, w.Value * structure.Density));

        /// <summary>
        /// The equivalent earthquake loads of the code (TBDY 2018, TDY 2007, EC8) of each tower of
        /// blocks (of the whole structure when it has none), made from the basement height and the
        /// tower's lowest block; the base shears X, Y per tower.
        /// </summary>
        public static double[] EquivalentLoads(TsEsdegerDeprem2018 code) => EquivalentLoads(code, (h, block) => { code.CreateSeismicLoads(out double vx, out double vy, out _, out _, out _, out _, h, block); return new[] { vx, vy }; });

        public static double[] EquivalentLoads(TsEsdegerDeprem2007 code) => EquivalentLoads(code, (h, block) => { code.CreateSeismicLoads(out double vx, out double vy, out _, out _, out _, out _, h, block); return new[] { vx, vy }; });

        public static double[] EquivalentLoads(EsdegerDepremEc8 code) => EquivalentLoads(code, (h, block) => { code.CreateSeismicLoads(out double vx, out double vy, out _, out _, out _, out _, h, block); return new[] { vx, vy }; });

        static double[] EquivalentLoads(EartQuakeCodeBase code, Func<double, Structures.FeStructures.BuildingBlocks.BuildingBlock, double[]> create)
        {
            var basement = Basement(code.Yapı, code);
            var blocks = Structures.FeStructures.BuildingBlocks.TowerBlock.CalculateTowers(code.Yapı.YapıBlocks.ToArray()).Select(t => t.Blocks[0]).DefaultIfEmpty().ToArray();
            return blocks.SelectMany(b => create(basement, b)).ToArray();
        }

        /// <summary>
        /// The model in the older FE kernel, read from the SAP2000 text that SapExport writes of it.
        /// </summary>
        public static SonluEleman.FEModel.S2KResults OlderModel(Structure structure)
        {
            structure.UpdateSectionMechanicalproperties();
            var file = Path.Combine(Path.GetTempPath(), "OlderModel.s2k");
            using (var writer = new StreamWriter(file))
                new SapExport(structure).Exportiç(false, writer);
            return new SonluEleman.FEModel().ReadS2k(file);
        }

        /// <summary>
        /// A SAP2000 .s2k model read into the older FE kernel and solved (RunAnal): the model, or
        /// null where it fails, with the message of the failure (the reading's last warning, or
        /// the analysis's error).
        /// </summary>
        public static SonluEleman.FEModel OlderSolve(string file, out string message)
        {
            var s2k = new SonluEleman.FEModel().ReadS2k(file);
            message = s2k.Success ? null : s2k.Warnings.Last().Warn;
            if (s2k.Success && !s2k.MODEL.RunAnal())
                message = s2k.MODEL.Results.RunExcept.Message;
            return message == null ? s2k.MODEL : null;
        }

        /// <summary>
        /// The model in the older FE kernel (through its SAP2000 text), pushed along the directions
        /// asked (X, Y or both) at its highest joint by its earthquake load cases of that direction (and by its first mode where
        /// it has masses) over its first other case, every member end yielding in M3 at ±Z33·Fy and
        /// in M2 at ±Z22·Fy of its section (members without one get no hinges), and solved; the
        /// results form shows each push step's deformed shape.
        /// </summary>
        public static SonluEleman.FEModel OlderPushover(Structure structure, string directions, TsEarthquakeInfo2007 info)
        {
            var s2k = OlderModel(structure);
            var model = s2k.MODEL;
            var frames = model.Frames.OfType<SonluEleman.Frame>().Where(f => f.Section != null && s2k.PlasticMoment(f.Section) > 0).ToArray();
            var capacity = frames.Select(f => f.Section).Distinct().ToDictionary(s => s, s => new SonluEleman.DesignM3T(s, null));
            foreach (var design in capacity)
            {
                (design.Value.Kap[0].M3, design.Value.Kap[1].M3) = (s2k.PlasticMoment(design.Key), -s2k.PlasticMoment(design.Key));
                (design.Value.Kap[0].M2, design.Value.Kap[1].M2) = (s2k.PlasticMoment(design.Key, "Z22"), -s2k.PlasticMoment(design.Key, "Z22"));
            }
            // Each member end yields about either axis: M3 hinges at Z33·Fy, M2 hinges at Z22·Fy.
            var types = new[] { SonluEleman.FramePlasHinge.HingeTypes.M3, SonluEleman.FramePlasHinge.HingeTypes.M2 };
            model.Edit.AssignPlasHngToEmptyFrames(frames.SelectMany(f => new[] { 0.0, 1.0 }.SelectMany(r => types.Select(t => new SonluEleman.FramePlasHinge(f, r, capacity[f.Section], t)))).ToArray());
            var gravity = model.LoadCases.First(c => c.Type != SonluEleman.LoadCase.LcType.Earthquake);
            var top = model.Joints.OrderBy(j => j.Z).Last();
            // Pushed along each direction asked by the earthquake case loading the joints that way,
            // and, with the model's masses, by the first mode in that direction, its performance
            // point found when solved (AnalPush.APerf).
            // The modes carry the TDY 2007 spectrum of the seismic settings given (TA, TB of their site
            // class where not given; Sae = A0·I·S(T)·g), so a modal push finds its performance point.
            var site = new[] { SonluEleman.AnalDeprem.Spectrum.Z1TaTb, SonluEleman.AnalDeprem.Spectrum.Z2TaTb, SonluEleman.AnalDeprem.Spectrum.Z3TaTb, SonluEleman.AnalDeprem.Spectrum.Z4TaTb }[(int)info.ZeminSınıfı];
            var spectrum = new SonluEleman.AnalDeprem.Spectrum("TDY 2007", info.Ta > 0 ? info.Ta : site.X, info.Tb > 0 ? info.Tb : site.Y);
            var modes = new SonluEleman.AnalDeprem("Mod", new SonluEleman.AnalDinamik("Modlar", model) { MaxModeNum = 3 }, spectrum, 2.5 * info.I * ZENTEZO.FiniteElements.Calculate.Gravity, SonluEleman.Restraint.UX);
            foreach (var (name, dir, load) in new[] { ("X", new Genel.Vec3(1, 0, 0), SonluEleman.Restraint.UX), ("Y", new Genel.Vec3(0, 1, 0), SonluEleman.Restraint.UY) }.Where(d => directions.Contains(d.Item1)))
            {
                var earthquake = model.LoadCases.FirstOrDefault(c => c.Type == SonluEleman.LoadCase.LcType.Earthquake && model.Joints.Any(j => j.Loads.Any(l => l.LCase == c && l.Dir == load)));
                if (earthquake != null)
                    model.AnalCases.Add(new SonluEleman.AnalPush("Push " + name, gravity, earthquake, top, dir));
                if (model.Joints.Any(j => j.Kutle?.Any(m => m > 0) == true))
                {
                    var push = new SonluEleman.AnalPush("Modal " + name, gravity, modes, top, dir);
                    model.AnalCases.Add(push);
                    new SonluEleman.AnalPerformNonlin("Performance " + name, push, info.A0);
                }
            }
            model.RunAnal();
            return model;
        }

        /// <summary>
        /// The assembly drawing of the parts' own assemblies (those the numbering made; parts
        /// not numbered yet, one of them all, for the drawing only), the first on the page, the others on its subpages;
        /// with sections, each view's sections and a connection detail of each plate, once each.
        /// </summary>
        public static DrawingPage ShopDrawing(IDrawingPart[] parts, string file, bool sections = false)
        {
            var unnumbered = parts.All(p => p.Naming.ParentAssembly == null);
            var assemblies = unnumbered ? new[] { new DrawingAssembly(parts) } : parts.Select(p => p.Naming.ParentAssembly).Where(a => a != null).Distinct().ToArray();
            var page = new DrawingPage(DrawingType.Assembly, assemblies[0]);
            for (int i = 0; i < assemblies.Length; i++)
                new AutomaticAssemblyCreator(assemblies[i], PartDetailAddingOption.None).Create(page, i > 0);
            var detailed = new HashSet<object>();
            if (sections)
                foreach (var view in new[] { page }.Concat(page.SubPages).SelectMany(p => p.Drawings).ToArray())
                {
                    new AutomaticMultiSectionFromDrawing().Create(view);
                    foreach (var plate in view.drawingparts.OfType<CadDrawing.DrawingParts.PlatePart>().Where(p => detailed.Add(p.ParentObject)).ToArray())
                        new AutomaticConnectionDetailCreator(plate).Insert(new Vector2d(0, 0));
                }
            SavePages(file, page, TableType.Assembly, DrawingType.Assembly);
            // Parts not numbered yet are left as they were, in no assembly.
            if (unnumbered)
                foreach (var part in parts)
                    part.Naming.ParentAssembly = null;
            return page;
        }

        /// <summary>
        /// The connection drawing of the detail, saved as DXF.
        /// </summary>
        public static DrawingPage ConnectionDrawing(DetailBase detail, string file)
        {
            var page = new DrawingPage(DrawingType.Connection, detail);
            new AutomaticDetailDrawingCreator(detail).Create(page);
            SavePages(file, page, TableType.Connection, DrawingType.Connection);
            return page;
        }

        /// <summary>
        /// The elevation along each grid line, the first on the page, the others on its subpages,
        /// saved as DXF; the sheets, one an elevation.
        /// </summary>
        public static DrawingPage[] ArrangementDrawings(Structure structure, string file)
        {
            var grids = structure.AksSystem.Axes;
            var page = new DrawingPage(DrawingType.GeneralArrangement, structure);
            for (int i = 0; i < grids.Length; i++)
                new AutomaticArrangementCreator(structure, grids[i]).Create(page, i > 0);
            return SavePages(file, page, TableType.General, DrawingType.GeneralArrangement);
        }

        /// <summary>
        /// The model's members written to the STL file, each by its solid.
        /// </summary>
        public static void Stl(Structure structure, string file)
        {
            var doc = new STLDocument { Name = Path.GetFileNameWithoutExtension(file) };
            foreach (var element in structure.Elements)
                foreach (var solid in element.GetTechDrawingSolid(new DrawingSolidOption()) ?? new SolidL.Solid[0])
                    solid.WriteToStl(doc, 1f);
            doc.SaveAsText(file);
        }

        /// <summary>
        /// The model written to the file by the model's serializer.
        /// </summary>
        public static void SaveModel(Structure structure, string file)
        {
            using (var stream = File.Create(file))
                new Serializer().Save(stream, structure);
        }

        /// <summary>
        /// The model the file holds, read by the model's serializer.
        /// </summary>
        public static Structure OpenModel(string file)
        {
            using (var stream = File.OpenRead(file))
                return new Serializer().Open<Structure>(stream);
        }

        /// <summary>
        /// The connections written to the file by the detail saver.
        /// </summary>
        public static void SaveConnections(DetailBase[] connections, string file)
        {
            using (var stream = File.Create(file))
                DetailSaving.SaveDetails(connections, new StringDataWriter(stream));
        }

        /// <summary>
        /// The connections the detail saver wrote to the file, made on the model's members; the
        /// connections read.
        /// </summary>
        public static DetailBase[] OpenConnections(Structure structure, string file) => DetailSaving.ReadDetails(DataGroups(file), structure, 0, 100);

        /// <summary>
        /// The connections' settings written to the file.
        /// </summary>
        public static void SaveConnectionSettings(DetailBase[] connections, string file)
        {
            using (var stream = File.Create(file))
                DetailSettingSavercs.SaveDetailsSettings(connections, new StringDataWriter(stream));
        }

        /// <summary>
        /// The settings saved in the file applied to each of the connections.
        /// </summary>
        public static void ApplyConnectionSettings(DetailBase[] connections, string file)
        {
            var groups = DataGroups(file);
            foreach (var detail in connections)
                DetailSettingSavercs.ReadDetailsSettings(groups, detail);
        }

        /// <summary>
        /// The data groups of a file the model's part savers wrote.
        /// </summary>
        static string[] DataGroups(string file) => File.ReadAllText(file).Split(new[] { StringDataWriter.GroupDataSeperatorString }, StringSplitOptions.None);

        /// <summary>
        /// The first object's properties copied onto the others, as one step to undo.
        /// </summary>
        public static void CopyProperties(object[] selected)
        {
            using (var step = ITransaction.Begin("Copy properties"))
            {
                ElementpropertyCopier.Copyproperty(selected.First(), selected.Skip(1).ToArray(), true);
                step.Commit();
            }
        }

        /// <summary>
        /// A static load case of the type whose load is made by the automatic load when it is
        /// solved, added to the structure.
        /// </summary>
        public static LoadCaseStatic AddAutomaticCase(Structure structure, string name, LoadCaseType type, AutomaticLoad load)
        {
            var loadcase = new LoadCaseStatic(name) { CaseType = type, ExternalCase = false, AutomaticLoad = load };
            structure.LoadManager.Add(loadcase);
            return loadcase;
        }

        /// <summary>
        /// The code's response spectrum cases (TBDY 2018, TDY 2007, EC8) with their modal case,
        /// made and solved on a new finite-element model of the structure and added to the
        /// structure; that model, holding their results.
        /// </summary>
        public static FiniteElements.FeStructure ResponseSpectrumCases(EartQuakeCodeBase code)
        {
            var fe = code.Yapı.GetFiniteElementStructure();
            code.Yapı.LoadManager.Add(code.CreateResponseSpectrumLoads(new Solver(fe), out _));
            return fe;
        }

        /// <summary>
        /// The concrete take-off: the storeys' concrete (m³) and formwork (m²), the foundations'
        /// concrete and formwork, and the foundations' weight (kN), their concrete times its unit
        /// weight.
        /// </summary>
        public static double[] ConcreteAndFormwork(Structure structure)
        {
            Metraj.MetrajBA.KatBetonKalipMetraji(structure, out double volume, out double formwork);
            Metraj.MetrajBA.TemKarsBil.TemelBetonKalipMetraji(structure, out double footings, out double footingformwork);
            return new[] { volume, formwork, footings, footingformwork, footings * Metraj.MetrajBA.TemKarsBil.TemelBetonBirimAgirlik(structure) };
        }

        /// <summary>
        /// The model's members and connections written to the glTF file.
        /// </summary>
        public static void Gltf(Structure structure, string file) => new Structures.Export.Gltf.GLtfExporter().Write(file, structure.Elements.Cast<Graphics.Drawing.Entities.IDrawableObject>().Concat(structure.Details).ToArray());

        /// <summary>
        /// The page laid out on sheets with its material list, the first sheet in the file, the
        /// others beside it numbered; the sheets.
        /// </summary>
        public static DrawingPage[] SavePages(string file, DrawingPage page, TableType table, DrawingType type)
        {
            var pages = new AutomaticMultiPageCreator(new PageSize(PageType.A3), new[] { page }, Path.GetFileNameWithoutExtension(file)).CreateMultidrawingPages(TableMode.Table, table, type);
            for (int i = 0; i < pages.Length; i++)
                pages[i].SaveDxf(i == 0 ? file : Path.ChangeExtension(file, (i + 1) + ".dxf"));
            return pages;
        }
    }
}
