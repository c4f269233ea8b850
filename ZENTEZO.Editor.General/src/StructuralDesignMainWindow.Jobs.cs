/*
 * Builds the main window's menu bar. Each item pairs a header with an action that forwards to
 * StructuralDesignJobs or to a model object, using the structure field and the Selected objects as
 * they are at the click. AddMenu wraps every action so that the view is refreshed after it runs,
 * even when it throws. Open and Save put a file dialog in front of file jobs, Ask and Translation
 * read numbers typed into input boxes, and ShowList and Report show results in the side panel or
 * in a report window. The three earthquake parameter objects and the last opened DXF drawing live
 * in fields, so a parameter or DXF item must run before the items that read them if those items
 * are to use anything but the starting values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CadDrawing.AutomaticCreator;
using CadDrawing.DrawingPages;
using Designer;
using Doc;
using Calculator = Designer.Calculator;
using Microsoft.Win32;
using nDrawing;
using YapiCizim.Forms;
using ZENTEZO.Editor.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.ObjectCreater;
using ZENTEZO.Editor.StructureElements;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Saving.Dets;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.DesingCodes.Saving;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.Export;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Loads.TemperatureLoads;
using ZENTEZO.Structures.Loads.WindLoads;
using ZENTEZO.Structures.Metraj;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.FormWorks;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.Tools.BimExport;
using ZENTEZO.Structures.Tools.CadConverters;
using ZENTEZO.Structures.Tools.CopyOperations;
using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.ZENTEZOImport;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
using static ZENTEZO.Editor.StructuralDesignJobs;

namespace ZENTEZO.Editor
{
    /// <summary>
    /// The menu: each item calls the entry of one of the program's jobs on the model or on the
    /// selected objects, and the view takes the model again afterwards.
    /// </summary>
    public partial class StructuralDesignMainWindow
    {
        /// <summary>
        /// The order of the AddMenu calls below is the order of the menus in the bar, and the order
        /// of the items within a call is their order in that menu. The lambdas read structure,
        /// Selected and the fields only when clicked, so items follow later SetStructure calls and
        /// selection changes.
        /// </summary>
        void CreateMenu()
        {
            // New and Open replace the model through SetStructure, and the other file items work
            // on the structure field as it is at the click. Design results are handed to
            // DesignSaver as folder and file name, so C:\a\b.design gives folder C:\a and name
            // b.design. The connection settings items take only the selected DetailBase objects,
            // which is an empty array when none are selected.
            AddMenu("File",
                ("New", () => SetStructure(new Structure())),
                ("Open...", () => Open("Model|*.zen", file => SetStructure(OpenModel(file)))),
                ("Save...", () => Save("Model|*.zen", file => SaveModel(structure, file))),
                ("Open design results...", () => Open("Design results|*.design", file => new DesignSaver().Open(structure, Path.GetDirectoryName(file), Path.GetFileName(file)))),
                ("Save design results...", () => Save("Design results|*.design", file => new DesignSaver().Save(structure, Path.GetDirectoryName(file), Path.GetFileName(file)))),
                ("Save connections...", () => Save("Connections|*.conn", file => SaveConnections(structure.Connections.ToArray(), file))),
                ("Open connections into the model...", () => Open("Connections|*.conn", file => OpenConnections(structure, file))),
                ("Save settings of the selected connections...", () => Save("Connection settings|*.consetting", file => SaveConnectionSettings(Selected.OfType<DetailBase>().ToArray(), file))),
                ("Apply saved settings to the selected connections...", () => Open("Connection settings|*.consetting", file => ApplyConnectionSettings(Selected.OfType<DetailBase>().ToArray(), file))));
            // Copy evaluates the Copyer arguments left to right, so the translation is asked after
            // the selection is filtered. Grids, stories and shapes are passed as empty arrays. Of
            // the copy, only CopyiedElements and CopyiedGroups are added to the window before
            // UpdateStructuralObjects runs. Undo and Redo use whatever
            // UndoRedoManager.CurrentManager is at the click.
            AddMenu("Edit",
                ("Undo", () => UndoRedoManager.CurrentManager.Undo()),
                ("Redo", () => UndoRedoManager.CurrentManager.Redo()),
                ("Copy...", () => { var copies = new Copyer(structure, Selected.OfType<StructureElement>().ToArray(), Selected.OfType<StructureGroup>().ToArray(), Selected.OfType<DetailBase>().ToArray(), new Structures.Grids.Grid[0], new Story[0], new Structures.Shapes.ShapeBase[0], Translation()).CreateCopy(); AddStructuralObjects(copies.CopyiedElements.Concat<StructureBaseElement>(copies.CopyiedGroups).ToArray()); UpdateStructuralObjects(); }),
                ("Copy properties of the first to the others", () => CopyProperties(Selected)),
                ("Smart copy of the selected connections", () => new ConnectionIntelligentCopy(Selected.OfType<DetailBase>().ToArray()).Calculate(structure)),
                ("Update the selected and what depends on them", () => Structures.Updaters.Updater.UpdateObjectTree(Selected)));
            // Items whose headers end in an ellipsis ask their numbers through Ask, one input box
            // per argument in left-to-right order. An integer choice is the typed float cast to
            // int, which drops the fraction: 1.7 picks deck section 1, and 2.9 working stories
            // gives 2. An index outside DatabaseSections throws. Items that read Frames[0] and
            // Frames[1] take the first two selected frames in selection order. The formwork item
            // uses the first selected FloorConcrete, and First throws when there is none.
            AddMenu("Create",
                ("Section...", () => new SectionCreater().ShowDialog()),
                ("Group section...", () => new GroupSectionCreater().ShowDialog()),
                ("Castellated section...", () => new CastellatedSectionCreater().ShowDialog()),
                ("Deck section...", () => new DeckSectionCreater().ShowDialog()),
                ("Crane rail...", () => new CraneRailCreater().ShowDialog()),
                ("Purlin optimisation...", () => new PurlinOptimizationWindow().ShowDialog()),
                ("Concrete floor inside the selected CAD lines...", () => AddFloor(Selected, Ask("Floor thickness (mm)"))),
                ("Mat slab inside the selected CAD lines...", () => AddMatSlab(Selected, Ask("Slab thickness (mm)"))),
                ("Composite floor inside the selected CAD lines...", () => AddCompositeFloor(Selected, DeckSection.DatabaseSections[(int)Ask("Deck section (0 Trapez, 1 Yangipkesim, 2 Duz)")])),
                ("Steel plate on the corners of the selected CAD lines...", () => AddSteelPlate(Selected, Ask("Plate thickness (mm)"))),
                ("Sheeting on the corners of the selected CAD lines...", () => AddSheeting(Selected, Ask("Sheeting weight (kN/m²)"))),
                ("Single footing under each selected column...", () => AddFootings(Selected, Ask("Footing width along X (mm)"), Ask("Footing width along Y (mm)"), Ask("Footing height (mm)"))),
                ("Strip footing along each selected CAD line...", () => AddStripFootings(Selected, Ask("Footing width (mm)"), Ask("Footing depth (mm)"))),
                ("Tie beam between the two selected footings...", () => AddTieBeam(Selected, Ask("Tie beam width (mm)"), Ask("Tie beam height (mm)"))),
                ("Girt between the two selected columns", () => AddStructuralObjects(new Girt(Frames))),
                ("Purlins between the two selected beams", () => AddStructuralObjects(new Purlin(Frames))),
                ("Space purlin between the two selected beams...", () => AddSpacePurlin(Selected, Ask("Width between the top chords (mm)"), Ask("Depth of the bottom chord under them (mm)"), (int)Ask("Panels along each purlin"))),
                ("Space truss over the two selected CAD lines...", () => AddSpaceTruss(Selected, Ask("Depth (mm)"), (int)Ask("Panels along each side"))),
                ("Space beamer over the two selected CAD lines...", () => AddSpaceBeamer(Selected, (int)Ask("Panels along each side"))),
                ("Beam group of the selected beams", () => AddBeamGroup(Selected)),
                ("Braces between the two selected columns...", () => AddBraces(Selected, (int)Ask("Braces (0 X, 1 diagonal, 2 up to the middle of the top, 3 down to the middle of the bottom)"))),
                ("Shear wall between the two selected columns", () => AddStructuralObjects(ShearWall2PH.CreateBetweenColumns(Frames[0], Frames[1]))),
                ("Walls along the selected CAD lines...", () => AddWalls(Selected, Ask("Wall height at the line's start"), Ask("Wall height at the line's end"), Ask("Wall thickness"))),
                ("Door on the selected CAD line...", () => AddDoor(Selected, Ask("Door height"))),
                ("Stair along the selected CAD line...", () => AddStair(Selected, Ask("Stair rise"))),
                ("Handrail along the selected frames", () => AddHandRailling(Selected)),
                ("Storey at a level...", () => structure.AksSystem.AddStories(new Story(Ask("Storey level")))),
                ("Rods on the selected frames", () => AddRods(Selected)),
                ("Scaffold along the selected CAD lines...", () => AddScaffold(Selected, (int)Ask("Scaffold (0 H frame, 1 flange)"), Ask("Bay length at most"), Ask("Width"), (int)Ask("Working stories (2 m each)"), (int)Ask("Load class (1 to 6)"))),
                ("Crane on the selected runway beams", () => AddCrane(Selected)),
                ("Wind wall between the two selected columns...", () => AddWindWall(Selected, Ask("Wall height"))),
                ("Built-up column on each selected CAD line...", () => AddColumnGroups(Selected, (int)Ask("Family (0 double wide flange, 1 double channel, 2 channel and wide flange, 3 four angles, 4 crane wide flange, 5 crane double wide flange, 6 crane double channel)"))),
                ("Formwork under the selected floor...", () => { var formwork = new FloorScaffold(Selected.OfType<FloorConcrete>().First(), (DikmeTipi)(int)Ask("Prop type (0 main, 1 intermediate, 2 edge, 3 omega main, 4 omega intermediate)"), 0); AddStructuralObjects(formwork); }),
                ("Distributed load on the selected members...", () => AddDistributedLoad(structure, Selected, Ask("Load downward (kN/m)"))),
                ("Point load on the selected members...", () => AddPointLoad(structure, Selected, Ask("Load downward (kN)"), Ask("Distance from the member's start (mm)"))),
                ("Joint load at the selected members' ends...", () => AddJointLoad(structure, Selected, Ask("Fx (kN)"), Ask("Fy (kN)"), Ask("Fz (kN)"), Ask("Mx (kN·m)"), Ask("My (kN·m)"), Ask("Mz (kN·m)"))),
                ("Surface load on the selected floors, plates, sheeting or shear walls...", () => AddSurfaceLoad(structure, Selected, Ask("Load downward (kN/m²)"))),
                ("Temperature change of the selected members...", () => AddTemperatureLoad(structure, Selected, Ask("Temperature change (°C)"))));
            // There is one item per template returned by TrussManager.GetTruss when the menu is
            // built, headed by its GroupName. The cast to Action makes the lambda fit the tuple
            // type of AddMenu's params array, and each lambda captures its own template.
            AddMenu("Trusses", TrussManager.GetTruss().Select(template => (template.GroupName + " between the two selected columns", (Action)(() => AddTruss(template)))).ToArray());
            // Create auto connections works on the selection when anything is selected and on the
            // whole structure otherwise. The family item captures the selected elements at the
            // click. Every later pick in the listed families creates a connection on those same
            // elements, and a null result from CreateWithElements adds nothing.
            AddMenu("Connections",
                ("Auto connection types", () => { var selector = new ConnetionSelector(); selector.SetData(new AutoConnectionManager(structure).creaters.SelectMany(c => c.GetConnectionTips()).ToArray()); ShowInPanel("Auto connections", selector); }),
                ("Create auto connections", () => (Selected.Length > 0 ? new AutoConnectionManager(Selected) : new AutoConnectionManager(structure)).CreateAutoConnections(structure, true)),
                ("Connection of a chosen family on the selected members...", () => { var elements = Selected.OfType<StructureElement>().ToArray(); var families = new ListBox { ItemsSource = ConnectionCreateHelper.GetMenuConnectionTypes(), DisplayMemberPath = "Name" }; families.SelectionChanged += (s, e) => { var detail = ConnectionCreateHelper.CreateWithElements((Type)families.SelectedItem, structure, elements); if (detail != null) AddStructuralObjects(detail); }; ShowInPanel("Connection families", families); }),
                ("Shear studs on the selected frame", () => AddDetail<ShearStudsDetail>(d => d.CreateDetail(Frames[0]))),
                ("Radial top plate on the selected column", () => AddDetail<ColumnTopPlateRadialDetail>(d => d.CreateDetail(Frames.OfType<SteelColumn>().First()))),
                ("Battens between the two selected frames", () => AddDetail<GroupFrameBattens>(d => d.CreateDetail(Frames[0], Frames[1]))));
            // Identical parts passes 0 and 100 to CalculateAll as they stand. The clash check runs
            // before its results are listed, and Find errors shows the errors ahead of the
            // warnings in one list. The CAD line converters get the current selection and true,
            // and the beam and column converters also get the default of their last parameter.
            AddMenu("Tools",
                ("Numbering", () => NamerManagerAssembly.NameStructure(structure, true)),
                ("Identical parts", () => new CongruentManager(structure).CalculateAll(0, 100)),
                ("Clash check", () => { var clash = new ClashCheckManager(structure); clash.Run(); ShowList("Clashes", clash.Results); }),
                ("CAD lines to grids", () => new ConverterManager(structure).ConvertGrids(Selected, true)),
                ("CAD lines to beams", () => new ConverterManager(structure).ConvertBeams(Selected, true, default)),
                ("CAD lines to columns", () => new ConverterManager(structure).ConvertColumn(Selected, true, default)),
                ("Find errors", () => { var errors = new ErrorManager(); errors.Calculate(structure); ShowList("Errors", errors.Errors.Cast<object>().Concat(errors.Warnings)); }),
                ("Solve errors", () => ErrorManager.Currentmanager.SolveAll()),
                ("Section properties", () => structure.UpdateSectionMechanicalproperties()),
                ("Section catalogue", () => ShowList("Sections", SectionDataBase.GetAllSections())));
            // The three parameter items write into the shared info objects field by field. The
            // basement answer is first stored as the basement height and then compared with zero:
            // 3 stores 3 and sets BodrumKatVarmı, while 0 stores 0 and clears it. The EC8 item
            // sets StructureTypeX to the moment frame type only for an answer of exactly 1, so 2
            // gives SteelStructure. The load, spectrum and drift items read these objects as they
            // stand. Each solver item builds a new Solver from a finite element structure made at
            // the click.
            AddMenu("Analysis",
                ("Supports", () => AutoRestraint.Calculate(structure.Elements.ToArray(), structure.Details)),
                ("Earthquake parameters (TBDY 2018)...", () => { var info = earthquakeinfo; info.Sds = Ask("SDS"); info.Sd1 = Ask("SD1"); info.I = Ask("Importance factor I"); info.BuildingTypeX = (Ea2018BuildType)(int)Ask("System along X (4 frame, 5 partly framed, 6 wall, 7 braced steel)"); info.BuildingTypeY = (Ea2018BuildType)(int)Ask("System along Y (4 frame, 5 partly framed, 6 wall, 7 braced steel)"); info.BodrumKatVarmı = (info.BodrumKatÜstKotu = Ask("Basement height above the base (0 without a basement)")) > 0; }),
                ("Equivalent earthquake loads (TBDY 2018)", () => ShowList("Base shears (N)", EquivalentLoads(new TsEsdegerDeprem2018 { Yapı = structure, Info = earthquakeinfo }))),
                ("Response spectrum cases (TBDY 2018)", () => ResponseSpectrumCases(new TsEarthQuake2018(structure, Group, earthquakeinfo))),
                ("Earthquake parameters (TDY 2007)...", () => { var info = earthquakeinfo2007; info.A0 = Ask("A0"); info.I = Ask("Importance factor I"); info.ZeminSınıfı = (ZeminSınıfı)(int)Ask("Site class (0 Z1, 1 Z2, 2 Z3, 3 Z4)"); info.Ta = Ask("TA, the plateau's start (s, 0 from the site class)"); info.Tb = Ask("TB, the plateau's end (s, 0 from the site class)"); info.StructureTypeX = (StructureType)(int)Ask("System along X (1 CEL1, 2 CEL2, 3 CEL3, 4 CEL4, 5 CEL5, 6 CEL6, 7 CEL8, 8 CEL9, 9 BET1, 10 BET2, 11 BET3)"); info.StructureTypeY = (StructureType)(int)Ask("System along Y (1 CEL1, 2 CEL2, 3 CEL3, 4 CEL4, 5 CEL5, 6 CEL6, 7 CEL8, 8 CEL9, 9 BET1, 10 BET2, 11 BET3)"); info.eksantiriste = Ask("Accidental eccentricity (share of the storey's width)"); info.BodrumKatVarmı = (info.BodrumKatÜstKotu = Ask("Basement height above the base (0 without a basement)")) > 0; }),
                ("Equivalent earthquake loads (TDY 2007)", () => ShowList("Base shears (N)", EquivalentLoads(new TsEsdegerDeprem2007 { Yapı = structure, Info = earthquakeinfo2007 }))),
                ("Response spectrum cases (TDY 2007)", () => ResponseSpectrumCases(new TsEarthQuake2007(structure, Group, earthquakeinfo2007))),
                ("Storey drift checks (TDY 2007)", () => StoryDrifts(new TsEsdegerDeprem2007 { Yapı = structure, Info = earthquakeinfo2007 })),
                ("Earthquake parameters (EC8)...", () => { var info = earthquakeinfoEc8; info.A0 = Ask("A0 (agR / g)"); info.I = Ask("Importance factor γI"); info.Ta = Ask("TA, the plateau's start (s)"); info.Tb = Ask("TB, the plateau's end (s)"); info.Rx = Ask("Behaviour factor q along X"); info.Ry = Ask("Behaviour factor q along Y"); info.StructureTypeX = Ask("Steel moment frame along X (1 yes, 0 no)") == 1 ? StructureType.yndüğümnoktalımoment : StructureType.SteelStructure; info.ye = Ask("Accidental eccentricity (share of the storey's width)"); info.BodrumKatVarmı = (info.BodrumKatÜstKotu = Ask("Basement height above the base (0 without a basement)")) > 0; }),
                ("Equivalent earthquake loads (EC8)", () => ShowList("Base shears (N)", EquivalentLoads(new EsdegerDepremEc8 { Yapı = structure, Info = earthquakeinfoEc8 }))),
                ("Response spectrum cases (EC8)", () => ResponseSpectrumCases(new EarthquakeEc8(structure, Group, earthquakeinfoEc8))),
                ("Storey drift checks (EC8)", () => StoryDrifts(new EsdegerDepremEc8 { Yapı = structure, Info = earthquakeinfoEc8 })),
                ("Temperature load case...", () => AddAutomaticCase("T", LoadCaseType.Temperature, new AutoLoadTemperature { DeltaTemperature = Ask("Temperature change (°C)") })),
                ("Snow load case (TS 498)...", () => AddAutomaticCase("S", LoadCaseType.Snow, new AutomaticSnowLoadTS498(Ask("Pk0 (kN/m²)")))),
                ("Snow load case (EN 1991-1-3)...", () => AddAutomaticCase("S", LoadCaseType.Snow, new AutomaticSnowLoadEN(Ask("sk (kN/m²)")))),
                ("Wind load case (TS 498)...", () => AddAutomaticCase("W", LoadCaseType.Wind, new AutomaticWindLoadTS498(Ask("Wind angle from X (°)")))),
                ("Wind load case (EN 1991-1-4)...", () => AddAutomaticCase("W", LoadCaseType.Wind, new AutomaticWindLoadEC(Ask("Wind angle from X (°)")) { Vb = Ask("vb (m/s)"), TerrainCategory = (WindTerrainCategory)(int)Ask("Terrain category (0 to 4)") })),
                ("Load combinations (EC3)", () => Combinations(structure, new Ec3Designer(structure, Group))),
                ("Load combinations (EC3, with sway imperfections)", () => structure.LoadManager.AddLoadCombination(new Ec3Designer(structure, Group).CreateLoadCombination(structure, null, true).OfType<LoadCombination>().ToArray())),
                ("Load combinations (AISC LRFD)", () => Combinations(structure, new Structures.DesingCodes.AiscBases.AiscLrdfDesigner(structure, Group))),
                ("Load combinations (AISC ASD)", () => Combinations(structure, new Structures.DesingCodes.AiscBases.AiscAsdDesigner(structure, Group))),
                ("Load combinations (Turkish YDKT)", () => Combinations(structure, new TsSteelYDKT(structure, Group))),
                ("Load combinations (Turkish GKT)", () => Combinations(structure, new TsSteelGKT(structure, Group))),
                ("Load combinations (TS 500 concrete)", () => Combinations(structure, new TsConcrete(structure, Group))),
                ("Linear static", () => new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(Cases<LoadCaseStatic>(), out _)),
                ("Modal", () => ShowList("Modes", Modal(structure).SelectMany(c => c.Results))),
                ("Buckling", () => new Solver(structure.GetFiniteElementStructure()).DetectBucklingLength()),
                ("Buckling lengths from a buckling analysis in the design (on/off)", () => structure.IsSolveBuckling = !structure.IsSolveBuckling),
                ("Response spectrum", () => new Solver(structure.GetFiniteElementStructure()).SolveResponseSpectrum(Cases<LoadCaseResponseSpectrum>())),
                ("Second order (nonlinear)", () => new Solver(structure.GetFiniteElementStructure()).SolveNonlinear(Cases<LoadCaseStatic>())),
                ("Construction stages", () => ConstructionStages(structure)),
                ("Time history...", () => Open("Ground motion record (time, m/s²)|*.*", file => TimeHistory(structure, file))),
                ("Older FE kernel: solve a SAP2000 .s2k model...", () => Open("SAP2000|*.s2k", file => { var model = OlderSolve(file, out var message); if (model == null) { MessageBox.Show(message, "SAP2000"); return; } new SonElForms.FItmeAnalSonuc(model).Show(); })),
                ("Older FE kernel: pushover of the model...", () => OlderPushover(Genel.DialogBox.InputBox("Push along (X, Y or X Y)", "Pushover", "X Y").ToUpperInvariant())),
                ("Older FE kernel: OpenSees input of the model...", () => Save("OpenSees|*.tcl", file => SonluEleman.FEModel.OpenSeesData.PrepareAndSave(OlderModel(structure).MODEL, file))));
            // Every steel code goes through Design with a factory that takes the structure and the
            // code group. Beam deflections uses Group.SteelCode as Group computes it at the click.
            // TS 500 runs ConcreteDesign first and then lists the Informations of every Frame in
            // the structure.
            AddMenu("Design",
                ("EC3", () => Design((s, g) => new Ec3Designer(s, g))),
                ("AISC LRFD", () => Design((s, g) => new Structures.DesingCodes.AiscBases.AiscLrdfDesigner(s, g))),
                ("AISC ASD", () => Design((s, g) => new Structures.DesingCodes.AiscBases.AiscAsdDesigner(s, g))),
                ("Turkish YDKT", () => Design((s, g) => new TsSteelYDKT(s, g))),
                ("Turkish GKT", () => Design((s, g) => new TsSteelGKT(s, g))),
                ("Beam deflections (last design)", () => ShowList("Deflections", new Designer.Deflection.DeflectionControl(Group.SteelCode).Calculate())),
                ("TS 500 concrete", () => { ConcreteDesign(structure); ShowList("Concrete design", structure.Frames.OfType<Frame>().SelectMany(f => f.Informations)); }),
                ("Older design checks", () => { OlderDesignChecks(structure); new KesitHesapForm.FCiktilar().Show(); }));
            // Drawing items that call First throw when no object of the needed type is selected.
            // The shop drawing view uses the first part's ParentAssembly, or a new assembly of all
            // selected parts when that is null. DXF open makes a new DrawingBase and stores it in
            // dxf before LoadDXF fills it. It lists LoadDXF's result, or the file name when that
            // result is null, and then rebuilds cadlines from the new drawing. DXF save writes
            // whatever drawing dxf holds, which is the one made at construction if no DXF was
            // opened.
            AddMenu("Drawings",
                ("Shop drawing of the selected parts...", () => Save("DXF|*.dxf", file => ShopDrawing(Selected.OfType<IDrawingPart>().ToArray(), file))),
                ("Shop drawing of the selected parts with sections and details...", () => Save("DXF|*.dxf", file => ShopDrawing(Selected.OfType<IDrawingPart>().ToArray(), file, true))),
                ("Connection drawing of the selected connection...", () => Save("DXF|*.dxf", file => ConnectionDrawing(Selected.OfType<DetailBase>().First(), file))),
                ("Arrangement drawings along the grid lines...", () => Save("DXF|*.dxf", file => ArrangementDrawings(structure, file))),
                ("Shop drawing view of the selected parts", () => { var viewer = new CadDrawing.Editors.ModelViewer(); viewer.SetDrawer(new CadDrawing.AssemblyDrawing(Selected.OfType<IDrawingPart>().First().Naming.ParentAssembly ?? new DrawingAssembly(Selected.OfType<IDrawingPart>().ToArray()), CadDrawing.DrawViewType.Back)); viewer.Show(); }),
                ("Older drawings...", () => { var drawer = new WPFDrawer(); drawer.ChangeStructure(structure, "", new KilitKontrol.KilitSteel().Kontrol(), 0); new Window { Title = "Drawings", Content = drawer }.Show(); }),
                ("DXF open...", () => Open("DXF|*.dxf", file => { ShowList("DXF", new[] { DrawingBase.LoadDXF(file, dxf = new DrawingBase()) ?? file }); cadlines = CadLines(dxf); })),
                ("DXF save...", () => Save("DXF|*.dxf", file => dxf.SaveDXF(file))));
            // Both take-off lists are computed from the whole structure at the click.
            AddMenu("Take-off",
                ("Steel weight", () => ShowList("Steel weight (kg)", SteelWeight(structure))),
                ("Concrete and formwork", () => ShowList("Concrete and formwork", ConcreteAndFormwork(structure))));
            // Each report builder is a function of the structure that Report calls at the click.
            // The general report gets a new ReportOption each time.
            AddMenu("Reports",
                ("Steel design", () => Report(ReportManager.Create_steel_full)),
                ("Steel members in detail", () => Report(ReportManager.Create_steel_elementdetail)),
                ("Castellated members", () => Report(ReportManager.Create_steel_petek)),
                ("Axial and bending checks", () => Report(ReportManager.Create_steel_pmm)),
                ("Shear checks", () => Report(ReportManager.Create_steel_shear)),
                ("Earthquake", () => Report(ReportManager.Createdepremreport)),
                ("Plates", () => Report(ReportManager.CreatePlateListReport)),
                ("Footings", () => Report(ReportManager.CreateSingleFoundReport)),
                ("Connections", () => Report(ReportManager.CreateDetailReport)),
                ("General", () => Report(s => ReportManager.CreateGeneralReport(s, new ReportOption()))));
            // IFC export passes the structure's elements together with the flattened elements of
            // every detail. IFC import adds the imported elements to the window. Building import
            // reads the file through a StreamReader that is disposed once the list is shown, and
            // lists the single value ReadInfo returns.
            AddMenu("Export",
                ("Tekla exchange file...", () => Save("Tekla|*.tbex", file => new Structures.Export.TeklaExport(structure).CreateData().Save(file))),
                ("Tekla model", () => new TeklaExport2018.TeklaExporter().Export(new Structures.Export.TeklaExport(structure).CreateData())),
                ("IFC...", () => Save("IFC|*.ifc", file => new BimExporter(structure).WriteBim(file, structure.Elements.ToArray(), structure.Details.SelectMany(d => d.GetAllElements()).ToArray()))),
                ("IFC import...", () => Open("IFC|*.ifc", file => AddStructuralObjects(new BimImporter(file).getElements()))),
                ("glTF...", () => Save("glTF|*.gltf", file => Gltf(structure, file))),
                ("SAP2000...", () => new SapExport(structure).Export()),
                ("STL...", () => Save("STL|*.stl", file => Stl(structure, file))),
                ("Building import...", () => Open("Building|*.*", file => { using (var reader = new StreamReader(file)) ShowList("Building", new[] { BuildInfo.ReadInfo(reader, out _) }); })));
            // Updates uses the UpdateFolder application setting when that key exists and otherwise
            // keeps the control's own webfolder. startupdate runs on ContentRendered, after the
            // window has first drawn.
            AddMenu("Help",
                ("Calculator", () => new Genel.HesapMak().Show()),
                ("Updates", () => { var update = new updatelibrary.UpdateControl(); update.webfolder = System.Configuration.ConfigurationManager.AppSettings["UpdateFolder"] ?? update.webfolder; var window = new Window { Title = "Updates", Content = update }; window.ContentRendered += (s, e) => update.startupdate(); window.Show(); }),
                ("Licence lock", () => new KilitKontrol.FKilitBilgisi().ShowDialog()),
                ("Student licence", () => new KilitKontrol.FOgrenEditor().ShowDialog()));
        }

        /// <summary>
        /// Recomputed on every read, in selection order. Menu items that index Frames[0] or
        /// Frames[1] throw IndexOutOfRangeException when fewer frames are selected.
        /// </summary>
        Frame[] Frames => Selected.OfType<Frame>().ToArray();

        /// <summary>
        /// The reference is readonly but the object is not. The TBDY 2018 parameter item changes
        /// its fields, and the equivalent load and response spectrum items of that code read them.
        /// </summary>
        readonly TsEarthquakeInfo2018 earthquakeinfo = new TsEarthquakeInfo2018();

        /// <summary>
        /// Written by the TDY 2007 parameter item, and read by that code's load, spectrum and drift
        /// items and by OlderPushover.
        /// </summary>
        readonly TsEarthquakeInfo2007 earthquakeinfo2007 = new TsEarthquakeInfo2007();

        /// <summary>
        /// Written by the EC8 parameter item and read by the EC8 analysis items. Design also passes
        /// it to StructuralDesignJobs.Design for every steel code of the Design menu.
        /// </summary>
        readonly TsEarthquakeInfoEc8 earthquakeinfoEc8 = new TsEarthquakeInfoEc8();

        /// <summary>
        /// Computed again from the current structure on each read, so it follows SetStructure.
        /// </summary>
        CodeGroup Group => StructuralDesignJobs.Group(structure);

        /// <summary>
        /// The drawing last opened from a DXF file.
        /// </summary>
        DrawingBase dxf = new DrawingBase();

        /// <summary>
        /// The lines of the drawing last opened, listed and drawn to be selected and converted
        /// (those converted are no longer selectable).
        /// </summary>
        Graphics.Drawing.Entities.LinedEntities.LinedEntityCad[] cadlines = new Graphics.Drawing.Entities.LinedEntities.LinedEntityCad[0];

        void AddMenu(string header, params (string header, Action job)[] items)
        {
            var menuitem = new MenuItem { Header = header };
            // Deconstructing each tuple gives the item's header and job, and each Click handler
            // captures its own job.
            foreach (var (itemheader, job) in items)
            {
                var item = new MenuItem { Header = itemheader };
                // The finally refreshes the view after every job, even one that throws. The
                // exception still leaves the handler afterwards, so the view shows whatever the
                // job changed before it failed.
                item.Click += (s, e) => { try { job(); } finally { UpdateView(); } };
                menuitem.Items.Add(item);
            }
            // The top-level item is added to menu only after all its children, so it appears after
            // the menus added by earlier calls.
            menu.Items.Add(menuitem);
        }

        void Open(string filter, Action<string> job)
        {
            var dialog = new OpenFileDialog { Filter = filter };
            // ShowDialog returns bool?, and comparing it with true runs the job only when a file
            // was confirmed. Cancel (false) or null skips the job, but AddMenu's refresh still
            // runs.
            if (dialog.ShowDialog() == true) job(dialog.FileName);
        }

        void Save(string filter, Action<string> job)
        {
            var dialog = new SaveFileDialog { Filter = filter };
            // Same rule as Open: the job gets the chosen path only when the dialog is confirmed.
            if (dialog.ShowDialog() == true) job(dialog.FileName);
        }

        void ShowList(string header, System.Collections.IEnumerable items)
        {
            // The items become the ListBox's ItemsSource without being copied into an array here.
            // With no template or DisplayMemberPath set, each item is shown by the ListBox's
            // default display.
            ShowInPanel(header, new ListBox { ItemsSource = items });
        }

        /// <summary>
        /// Load cases of type T taken from the current structure. The linear static, response
        /// spectrum and second order items solve exactly these.
        /// </summary>
        T[] Cases<T>() where T : LoadCaseBase => StructuralDesignJobs.Cases<T>(structure);

        /// <summary>
        /// Each prompt opens one input box titled Load, and the answer is parsed in the current
        /// culture's number format. An empty or non-numeric answer throws FormatException, which
        /// ends the menu job before it runs.
        /// </summary>
        float Ask(string prompt) => float.Parse(Genel.DialogBox.InputBox(prompt, "Load"));

        /// <summary>
        /// A static load case of the type whose load is made by the automatic load when it is solved
        /// (StructuralDesignJobs.AddAutomaticCase).
        /// </summary>
        void AddAutomaticCase(string name, LoadCaseType type, AutomaticLoad load) => StructuralDesignJobs.AddAutomaticCase(structure, name, type, load);

        /// <summary>
        /// The older kernel's pushover of the model along the directions asked
        /// (StructuralDesignJobs.OlderPushover), its results form shown.
        /// </summary>
        void OlderPushover(string directions) => new SonElForms.FItmeAnalSonuc(StructuralDesignJobs.OlderPushover(structure, directions, earthquakeinfo2007)).Show();

        /// <summary>
        /// The translation of a copy, asked as "x y z".
        /// </summary>
        Graphics.MatrixDG Translation()
        {
            // An answer such as "100 0 250" splits on single spaces into 100, 0 and 250, and only
            // the first three numbers are used. Fewer than three numbers throw
            // IndexOutOfRangeException, and a doubled space gives an empty piece that double.Parse
            // rejects. The default answer "0 0 0" gives a zero translation.
            var xyz = Genel.DialogBox.InputBox("x y z", "Copy", "0 0 0").Split(' ').Select(double.Parse).ToArray();
            return Graphics.MatrixDG.CreateTranslateMatrix(new Graphics.Vector3d(xyz[0], xyz[1], xyz[2]));
        }

        /// <summary>
        /// The steel design by the code the function makes (StructuralDesignJobs.Design), its
        /// members listed.
        /// </summary>
        void Design(Func<Structure, CodeGroup, CodeDesignerBase> code)
        {
            // The designer is built and run by StructuralDesignJobs.Design with the EC8 earthquake
            // parameters, whatever the code. Its frames are listed ahead of its beams.
            var designer = StructuralDesignJobs.Design(structure, code, earthquakeinfoEc8);
            ShowList("Design", designer.Frames.Concat(designer.Beams));
        }

        void Report(Func<Structure, DevExpress.XtraReports.UI.XtraReport> create)
        {
            var viewer = new ReportViewerWindow();
            // The report is created from the structure at the click and opened in a new viewer
            // window, one window per click.
            viewer.OpenReport(create(structure));
            viewer.Show();
        }

        /// <summary>
        /// A copy of the truss template laid between the two selected columns.
        /// </summary>
        void AddTruss(Truss template)
        {
            // The view is refreshed here, and AddMenu's handler refreshes it again after this job
            // returns, so the view is updated twice for each truss.
            StructuralDesignJobs.AddTruss(template, Selected);
            UpdateView();
        }
    }
}
