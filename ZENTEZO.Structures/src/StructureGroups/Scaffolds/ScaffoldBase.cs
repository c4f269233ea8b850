/*
 * Builds a steel scaffold's members from its plan edges and keeps its settings.
 * UpdateStructureGroupsInner turns each edge into a polyline, lays standard positions along it
 * (plus a parallel line B to its left), and stacks working-story lifts 2 m apart above AltOfset.
 * It then creates the standards, ledgers and transoms, braces, decks, stairs, toe boards, guard
 * rails and posts, and finally the surface loads. Every later member is placed against the
 * standards, which CreateColumns holds as paired inner and outer lines per edge, so that step must
 * come first. Copies clone the settings by reflection and then transform the edges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Constraints;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using SharpGLTF.Transforms;
using FeMesher;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public abstract partial class ScaffoldBase : StructureGroup, IcontainShapes, IScaffoldInfo
    {
        public BeamGroup.BeamGroup propertybeamgroup;
        internal bool iscreatetekmelik;

        internal bool iscreatearkakorkuluk;

        internal bool iscreatearkakorkuluktruss;

        /// <summary>
        /// The scaffold kind. CreateArkaKorkuluk chooses the mid rail's section by it: the H type
        /// gets the diagonal section, any other kind the deck main frame section.
        /// </summary>
        private iskeletipi rd;



        /// <summary>
        /// The plan edges the scaffold follows. UpdateEdges reads only their points, and
        /// UpdateSplits uses only each edge's first and last point. CreateCopy replaces this array
        /// with transformed copies.
        /// </summary>
        public EdgeBase[] Edges;

        /// <summary>
        /// Upper bound on a bay along an edge while distances are uniform; UpdateSplits rounds the
        /// bay count up so that no bay exceeds it.
        /// </summary>
        private double steplength;
        private SplitInfo legnthsplit;
        private bool isnonuniformdistance;
        /// <summary>
        /// Story count; once VerticalSplit exists, UpdateSplits overwrites this from the split's N.
        /// </summary>
        internal int workingstorycount;

        internal SplitInfo verticalsplit;




        /// <summary>
        /// Every selector starts on the first of the project's default rectangular shapes, read
        /// when the scaffold is constructed. Each feeds the section of one member kind, and a null
        /// selector gives those members a null section through the ?. access.
        /// </summary>
        internal SectionSelector columnsectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        internal SectionSelector stairsectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        internal SectionSelector stairbasamakselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);


        internal SectionSelector wallframesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        internal SectionSelector bracesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        internal SectionSelector columndikmesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        internal SectionSelector arkadikmesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        internal SectionSelector steeldeckmainframesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        internal SectionSelector steeldecktrussframesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        internal SectionSelector diagonalsectionselcto = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        /// <summary>
        /// İskele Malzeme Şuan orta karbon Çelik Yapıyoruz iskeleleri
        /// </summary>
        FrameSteelMaterial material = ZENTEZO.Structures.DataBases.FrameMaterialDataBase.GetFrameMaterial<FrameSteelMaterial>("EN 10025", CelikMalzemeSinifi.Y275);

        /// <summary>
        /// Distance from each edge to its outer line of standards. At zero or below no outer line
        /// is laid, so the decks, stairs, steel planks, wood planks and transoms, whose loops run
        /// over the outer lines, lay nothing.
        /// </summary>
        internal float b;

        internal float sheettingofset;

        internal bool iscreatestair;

        internal bool iscreatebrace;




        internal float columnarkadikmeofset;

        /// <summary>
        /// Its integer value indexes LoadClassLoads in CreateLoads to pick the working decks' live
        /// load.
        /// </summary>
        internal ScaffoldLoadType loadtype;

        /// <summary>
        /// Dead surface load per area put on each deck plate or steel plank; at zero or below no
        /// dead load is added.
        /// </summary>
        internal float steepplatedeadload;

        /// <summary>
        /// Overwritten from LoadClassLoads on every CreateLoads, so a value assigned directly lasts
        /// only until the next update.
        /// </summary>
        public double liveload;
        /// <summary>
        /// Live load for decks at the top lift. Unlike LiveLoad, CreateLoads never overwrites it.
        /// </summary>
        public double topliveload; //topplatformlarda

        internal bool yöndeğiştir;

        internal int[] disablewallbeamindex = new int[0];


        /// <summary>
        /// Outer lines of standards, one array per edge. When B is above zero, index l here and in
        /// columnsiç are the two lines of the same edge, with equal counts because both come from
        /// one set of split ratios; otherwise this list stays empty.
        /// </summary>
        List<StructureElements.Frames.SteelColumn[]> columnsdış;

        /// <summary>
        /// Inner lines of standards, one per edge, standing on the edge itself; when B is zero or
        /// less, every line lands here.
        /// </summary>
        List<StructureElements.Frames.SteelColumn[]> columnsiç;

        private float flanşdikmeh;

        /// <summary>
        /// Height of the standards' feet and the floor of the first story; each lift is counted up
        /// from it.
        /// </summary>
        internal float altofset;

        /// <summary>
        /// Keys under which each kind of member is stored in ElementList. GetBraces and CreateLoads
        /// read members back by the same keys.
        /// </summary>
        static string keycolumns = "columns";
        static string keyyankorkuluk = "yankorkuluk";
        /// <summary>
        /// Key for the front rails laid by CreateOnKorkuluk.
        /// </summary>
        static string keycolumnarkadikme = "önkorkuluk";

        public float columndikmeofsetbottom;
        public float columndikmeofsettop;
        internal float caprazofsetbottom;
        internal float caprazofsettop;
        internal bool isbraceofsetsamewithcolumndikme;
        public TrusGeneralChord propertytruss;

        internal float trussheight;
        internal float trusstoplevelofset;
        internal float korkulukuçkaçıklık;
        SplitInfo trusssplit;
        /// <summary>
        /// Shared by the back rails and the back posts, so both sit under one key.
        /// </summary>
        static string trussframekey = "arkakorkuluk";


        public Stair stairproperty;
        static string merdivenkey = "merdiven";


        static string keybasewoods = "basewoods";
        List<Frame[]> sheetingframes;

        /// <summary>
        /// Key for the front posts laid by CreateColumnDikmeler.
        /// </summary>
        static string keycolumndikme = "columnsdikme";
        float wallframelength;

        static string wallbeamkey = "wallframe";

        float cfdik;
        float cfparalel;
        float cs;
        float qiprivate;
        /// <summary>
        /// Bay stride of the braces. CreateBraces runs only when this is above zero, since its bay
        /// loop advances by this amount.
        /// </summary>
        internal int bracestep;
        internal bool iscreateönkorkuluk;
        internal bool iscreatesinglebrace;
        internal float braceendofset;
        static string bracekeys = "braces";

        /// <summary>
        /// Number of steel planks across each bay. Above zero it replaces the deck plates and takes
        /// precedence over wood planks.
        /// </summary>
        public int steeldeckverticalcount;

        /// <summary>
        /// Yok suppresses both the deck and the toe boards; any other value lets them be laid.
        /// </summary>
        public ScaffoldSurfaceType surfacetype;

        public bool iscreatewoodkalas;
        static string surfacekey = "kaplama";
        static string ahşapkalaskey = "ahşapkalas";

        static string steeldeckframeskey = "çeliktonozçubuklar";
        static string tekmelikframekey = "tekmelikframes";

        static string steeldecktrussframeskey = "çeliktonozaraçubuklar";

        /// <summary>
        /// Only checked with non-uniform distances: below 0.9 m no wood planks are laid.
        /// </summary>
        public float yürümeyolugenişliği;
        public SteelPlate[][] katdöşemeleri;

        public float tekmelikyüksekliği;

        public float tekmelikkalınlığı;

        Frame[] üstkatahşaplar;

        /// <summary>
        /// Key for the deck plates. CreateSheetingPlates also uses it as the plates' section name,
        /// and CreateLoads finds the plates by it.
        /// </summary>
        public static string sheetkeys = "steelplate";
        public override string MenuGroupType => ProjectLibrary.IskeleSınfı;

        #region YapıyaÖzelAlanlar

        /// <summary>
        /// The setter raises GroupsChanged with the new value before storing it, so a handler
        /// reading the property still sees the old value; assigning the current value raises
        /// nothing. The notifying properties below follow this same pattern.
        /// </summary>
        public bool IsCreateTekmelik
        {
            get
            {
                return iscreatetekmelik;
            }
            set
            {
                if (value != iscreatetekmelik)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreatetekmelik = value;
            }
        }
        public bool IsCreateArkaKorkuluk
        {
            get
            {
                return iscreatearkakorkuluk;
            }
            set
            {
                if (value != iscreatearkakorkuluk)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreatearkakorkuluk = value;
            }
        }
        public bool IsCreateArkaKorkulukTruss
        {
            get
            {
                return iscreatearkakorkuluktruss;
            }
            set
            {
                if (value != iscreatearkakorkuluktruss)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreatearkakorkuluktruss = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// A parameterless constructor lets derived scaffolds be built through
        /// Activator.CreateInstance in CreateCopyProperties, which fills the fields afterwards;
        /// until then Edges stays null.
        /// </summary>
        public ScaffoldBase()
        {

        }

        internal override  void CreateSampleElement()
        {

        }


        /// <summary>
        /// Only stores the edges and the kind; no members exist until the group updates.
        /// </summary>
        public ScaffoldBase(EdgeBase[] edges, iskeletipi iskeletipi)
        {
            Edges = edges;
            rd = iskeletipi;
        }
        #endregion



        public iskeletipi IskeleTipi
        {
            get
            {
                return rd;
            }
            set
            {
                if (value != rd)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                rd = value;
            }
        }



        public double StepLength
        {
            get
            {
                return steplength;
            }
            set
            {
                if (value != steplength)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                steplength = value;
            }
        }
        /// <summary>
        /// Custom bay ratios, used when IsNonUniformDistance is set and the split has at least one
        /// bay. UpdateSplits rewrites its N to the first edge's bay count on every update.
        /// </summary>
        public SplitInfo LengthSplit
        {
            get
            {
                return legnthsplit;
            }
            set
            {
                if (value != legnthsplit)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                legnthsplit = value;
            }
        }
        /// <summary>
        /// Chooses LengthSplit's ratios over equal bays of at most StepLength; it has no effect
        /// while LengthSplit has no bays.
        /// </summary>
        public bool IsNonUniformDistance
        {
            get
            {
                return isnonuniformdistance;
            }
            set
            {
                if (value != isnonuniformdistance)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                isnonuniformdistance = value;
            }
        }
        /// <summary>
        /// Setting this after VerticalSplit exists changes nothing at the next update, because
        /// UpdateSplits takes the count back from VerticalSplit.N.
        /// </summary>
        public int WorkingStoryCount
        {
            get
            {
                return workingstorycount;
            }
            set
            {
                if (value != workingstorycount)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));

                workingstorycount = value;
            }
        }
        /// <summary>
        /// When null, UpdateSplits creates one from WorkingStoryCount; after that its N is the
        /// story count that decides the lifts.
        /// </summary>
        public SplitInfo VerticalSplit
        {
            get
            {
                return verticalsplit;
            }
            set
            {
                if (value != verticalsplit)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                verticalsplit = value;

            }
        }

        /// <summary>
        /// Section of the standards laid by CreateColumns.
        /// </summary>
        public SectionSelector ColumnSectionSelector
        {
            get
            {
                return columnsectionselector;
            }
            set
            {
                if (value != columnsectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                columnsectionselector = value;
            }

        }

        /// <summary>
        /// Section of the stair flights.
        /// </summary>
        public SectionSelector StairSectionSelector
        {
            get
            {
                return stairsectionselector;
            }
            set
            {
                if (value != stairsectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));


                stairsectionselector = value;
            }

        }

        public SectionSelector StairBasamakSelector
        {
            get
            {
                return stairbasamakselector;
            }
            set
            {
                if (value != stairbasamakselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                stairbasamakselector = value;
            }
        }

        /// <summary>
        /// Section of both the ledgers and the transoms, through CreateWallBeam.
        /// </summary>
        public SectionSelector WallBeamSectionSelector
        {
            get
            {
                return wallframesectionselector;
            }
            set
            {
                if (value != wallframesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                wallframesectionselector = value;
            }
        }
        public SectionSelector BraceSectionSelector
        {
            get
            {
                return bracesectionselector;
            }
            set
            {
                if (value != bracesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                bracesectionselector = value;
            }
        }

        /// <summary>
        /// Section of the front rails and the front posts.
        /// </summary>
        public SectionSelector ColumnDikmeSectionSelector
        {
            get
            {
                return columndikmesectionselector;
            }
            set
            {
                if (value != columndikmesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                columndikmesectionselector = value;
            }
        }
        /// <summary>
        /// Section of the back posts and the back top rail.
        /// </summary>
        public SectionSelector ArkaDikmeSectionSelector
        {
            get
            {
                return arkadikmesectionselector;
            }
            set
            {
                if (value != arkadikmesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                arkadikmesectionselector = value;
            }
        }
        public SectionSelector SteelDeckmainFrameSectionSelector
        {
            get
            {
                return steeldeckmainframesectionselector;
            }
            set
            {
                if (value != steeldeckmainframesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                steeldeckmainframesectionselector = value;
            }
        }
        public SectionSelector SteelDeckTrussFrameSectionSelector
        {
            get
            {
                return steeldecktrussframesectionselector;
            }
            set
            {
                if (value != steeldecktrussframesectionselector)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                steeldecktrussframesectionselector = value;
            }
        }
        public SectionSelector DiagonalSectionSelector
        {
            get
            {
                return diagonalsectionselcto;
            }
            set
            {
                if (value != diagonalsectionselcto)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                diagonalsectionselcto = value;
            }
        }



        /// <summary>
        /// Material given to every SteelColumn and SteelBeam laid here. Wood planks get their own
        /// wood material, and the plates and steel planks are built without one.
        /// </summary>
        public FrameSteelMaterial Material
        {
            get { return material; }
            set
            {
                if (value != material)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));

                material = value;

            }
        }
        /// <summary>
        /// Every SteelColumn in the group's element list, whatever key it is stored under.
        /// </summary>
        public SteelColumn[] GetColumns()
        {
            return ElementList.GetAll<SteelColumn>();
        }
        /// <summary>
        /// Braces stored under their key, or an empty array when none were laid.
        /// </summary>
        public SteelBeam[] GetBraces()
        {
            return ElementList.GetElements<SteelBeam>(bracekeys) ?? new SteelBeam[0];
        }
        public float B
        {
            get { return b; }
            set
            {
                if (value != b)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));

                b = value;
            }
        }
        public float SheetingOfset
        {
            get { return sheettingofset; }
            set
            {
                if (value != sheettingofset)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                sheettingofset = value;
            }
        }
        public bool IsCreateStair
        {
            get { return iscreatestair; }
            set
            {
                if (value != iscreatestair)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));

                iscreatestair = value;
            }
        } //merdiven oluştursun mu
        public bool IsCreateBrace
        {
            get { return iscreatebrace; }
            set
            {
                if (value != iscreatebrace)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreatebrace = value;
            }
        }  //çaprazlar oluşturulsun mu
        public float ColumnArkaDikmeOfset
        {
            get { return columnarkadikmeofset; }
            set
            {
                if (value != columnarkadikmeofset)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                columnarkadikmeofset = value;
            }
        }

        public  void CreateScafoldH(EdgeBase[] edges)
        {

        }

       
        /// <summary>
        /// Order matters: the splits are built from the edge polylines, and every member is placed
        /// on the split points and lifts.
        /// </summary>
        protected override void UpdateStructureGroupsInner( )
        {
            base.UpdateStructureGroupsInner();
            UpdateEdges();
            UpdateSplits();
            UpdateScaffoldElements();
        }

        void UpdateEdges()
        {
            // A null Edges gives no lines, and edges with fewer than two points are dropped, so
            // every line kept has two distinct ends.
            edgelines = (Edges ?? new EdgeBase[0]).Select(e => e.GetEdgePoints().Select(p => p.pos).ToArray()).Where(p => p.Length > 1).ToArray();
        }

        void UpdateSplits()
        {
            // Along each edge the standards stand at equal bays of at most StepLength, or, while
            // the distances are non-uniform, at the LengthSplit's points; the outer line stands B
            // off the edge, on its left. The splits the size panel edits hold the bays (the first
            // edge's) and the working stories as laid.
            splitlines = new List<Vector3d[]>();
            // Created on first use, so that a new scaffold has a split to write its bay count
            // into.
            legnthsplit ??= new SplitInfo();
            foreach (var line in edgelines)
            {
                // Only the two ends count: intermediate points of an edge do not bend the line of
                // standards.
                Vector3d p1 = line[0], p2 = line[^1];
                var length = (p2 - p1).Length;
                // Equal bays worked through: a length of 10 m with a step of 2.5 m gives ceil(4 -
                // 1e-6) = 4 bays, so ratios 0..4. A length of 10.1 m gives 5 bays of 2.02 m. The
                // 1e-6 keeps an exact multiple from gaining a bay through rounding, and Max(1,
                // ...) gives even a short edge one bay.
                var ratios = isnonuniformdistance && legnthsplit.N > 0 ? legnthsplit.GetSummedDistanceratioNormalized() : Enumerable.Range(0, Math.Max(1, (int)Math.Ceiling(length / steplength - 1e-6)) + 1).Select(i => (float)i).ToArray();
                // Only the first edge's count is written back into LengthSplit.
                if (line == edgelines[0])
                    legnthsplit.N = ratios.Length - 1;
                // Dividing by the last ratio maps any ratio scale onto the edge: ratios 0, 1, 3
                // place points at 0, 1/3 and 1 of the way from p1 to p2.
                var points = ratios.Select(r => p1 + (p2 - p1) * (r / ratios[^1])).ToArray();
                splitlines.Add(points);
                if (b > 0)
                {
                    // The Z axis crossed with the edge direction turns it 90° counterclockwise in
                    // plan: an edge along +X gives (0, 1, 0) * B, so the outer line lies on the
                    // left of p1 to p2. It is added straight after its inner line, so the lines
                    // alternate inner, outer.
                    var side = new Vector3d(0, 0, 1).Cross(p2 - p1).Normalize() * b;
                    splitlines.Add(points.Select(p => p + side).ToArray());
                }
            }
            verticalsplit ??= new SplitInfo { N = workingstorycount };
            // Negative counts give no lifts. With 3 stories and AltOfset 0, the lifts fall at 2, 4
            // and 6 m.
            workingstorycount = verticalsplit.N;
            // One working story is 2 m high (the story count of a scaffold is its height / 2).
            lifts = Enumerable.Range(1, Math.Max(workingstorycount, 0)).Select(k => altofset + 2.0 * Metre * k).ToArray();
        }

        public ScaffoldLoadType LoadType
        {
            get { return loadtype; }
            set
            {
                if (value != loadtype)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                loadtype = value;
            }
        }
        public float SteelPlateDeadLoad
        {
            get { return steepplatedeadload; }
            set
            {
                if (value != steepplatedeadload)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                steepplatedeadload = value;
            }
        }

        /// <summary>
        /// The standards must come first, because every other step reads columnsiç and columnsdış;
        /// the loads come last, because they read back the plates and planks the deck steps stored.
        /// </summary>
        void UpdateScaffoldElements()
        {
            CreateColumns();
            CreateWallBeams();
            // A BraceStep of zero or less would never advance the bay loop in CreateBraces, so
            // braces are laid only with a positive step.
            if (iscreatebrace && bracestep > 0)
                CreateBraces();
            CreateSheeting();
            CreateStairs();
            CreateTekmelik();
            CreateOnKorkuluk();
            CreateArkaKorkuluk();
            CreateColumnDikmeler();
            CreateArkaDikmeler();
            CreateLoads();
        }

        public override void CreateFiniteElement()
        {
        }

        void CreateLoads()
        {
            // Each deck plate (or steel plank) takes the working story's live load (LiveLoad, the
            // service load of the load class LoadType, the top deck TopLiveLoad) and the plates'
            // own weight SteelPlateDeadLoad, per area, in the structure's first live and dead cases.
            liveload = LoadClassLoads[(int)loadtype];
            // Without a structure there are no cases, and the loop below then adds nothing.
            var cases = Structure?.LoadManager.LoadCases.OfType<ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic>().ToArray() ?? new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic[0];
            // Only the first live and the first dead static case receive loads; any further cases
            // of those types get none.
            var live = cases.FirstOrDefault(c => c.CaseType == ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live);
            var dead = cases.FirstOrDefault(c => c.CaseType == ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Dead);
            // Each deck is paired with the lowest Z of its outline, which decides below whether it
            // is the top deck.
            var decks = (ElementList.GetElements<SteelPlate>(sheetkeys) ?? new SteelPlate[0]).Select(p => ((StructureElements.ShapeElementBase)p, p.SteelPlateWireBounds.GetPoints().Min(c => c.Z)))
                .Concat((ElementList.GetElements<celikiskelekalası>(steeldeckframeskey) ?? new celikiskelekalası[0]).Select(p => ((StructureElements.ShapeElementBase)p, p.Wires[0].GetPoints().Min(c => c.Z))));
            foreach (var (plate, z) in decks)
            {
                // Anything within 0.01 below the top lift or higher counts as the top deck. With
                // lifts 2, 4 and 6 m, a plate at 4 takes LiveLoad and one at 6 takes TopLiveLoad.
                var q = z < lifts[^1] - 0.01 ? liveload : topliveload;
                // A missing case or a load of zero or less adds nothing for that case.
                if (live != null && q > 0)
                    Structure.Loads.AddLoad(plate, new ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad(live, (float)q, ZENTEZO.FiniteElements.Loads.LoadAddType.Automatic, ZENTEZO.FiniteElements.Loads.YayılıLoadDirection.Gravity));
                if (dead != null && steepplatedeadload > 0)
                    Structure.Loads.AddLoad(plate, new ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad(dead, steepplatedeadload, ZENTEZO.FiniteElements.Loads.LoadAddType.Automatic, ZENTEZO.FiniteElements.Loads.YayılıLoadDirection.Gravity));
            }
        }

        public bool Yondeğiştir
        {
            get { return yöndeğiştir; }
            set
            {
                if (value != yöndeğiştir)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                yöndeğiştir = value;
            }
        }
        public int[] DisableWallRestraint
        {
            get { return disablewallbeamindex; }
            set
            {
                if (value != disablewallbeamindex)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                disablewallbeamindex = value;
            }
        }
        public float FlanşDikmeH
        {
            get { return flanşdikmeh; }
            set
            {
                if (value != flanşdikmeh)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                flanşdikmeh = value;
            }
        }
        public float AltOfset
        {
            get { return altofset; }
            set
            {
                if (value != altofset)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                altofset = value;
            }
        }

        void CreateColumns()
        {
            // Each line of split points gets its standards from AltOfset up to the top lift; the
            // edge's own line is the inner one, the line B off it the outer one; a point already
            // holding a standard (the corner two edges share) keeps that one. Their feet are
            // held as a column's are (their automatic supports on).
            columnsiç = new List<SteelColumn[]>();
            columnsdış = new List<SteelColumn[]>();
            // With no lifts the lists stay empty, so every later step finds no standards and lays
            // nothing.
            if (lifts.Length == 0)
                return;
            // With B above zero, UpdateSplits adds the lines in inner and outer pairs, so odd
            // indices are outer lines; otherwise every line goes to the inner list.
            for (int i = 0; i < splitlines.Count; i++)
            {
                // Only standards from earlier lines are searched, matching on the foot within
                // NodeTolerance. The corner two edges meet at therefore reuses the first edge's
                // standard, while points within one line are not matched against each other. A new
                // standard runs from AltOfset to the top lift.
                var columns = splitlines[i].Select(p => columnsiç.Concat(columnsdış).SelectMany(c => c).FirstOrDefault(c => c.Start.DistanceTo(p + new Vector3d(0, 0, altofset)) <= Structure.NodeTolerance)
                    ?? new SteelColumn(p + new Vector3d(0, 0, altofset), p + new Vector3d(0, 0, lifts[^1]), columnsectionselector?.Section, material) { Automatic_Restrain = { Enabled = true } }).ToArray();
                (b > 0 && i % 2 == 1 ? columnsdış : columnsiç).Add(columns);
            }
            // A reused standard sits in two lines, so Distinct keeps it from being added to the
            // element list twice.
            ElementList.AddElements(columnsiç.Concat(columnsdış).SelectMany(c => c).Distinct().ToArray(), keycolumns);
        }

        void CreateColumnDikmeler()
        {
            // The front rail's posts over the top working story: on the outer line, TrussHeight
            // high, of the ColumnDikme section.
            if (!iscreateönkorkuluk || columndikmeofsetbottom != 0 || trussheight <= 0 || lifts.Length == 0)
                return;
            // Falls back to the inner lines when B gives no outer ones. The front posts are
            // skipped whenever the posts are set to start above the deck.
            ElementList.AddElements(Posts(columnsdış.Count > 0 ? columnsdış : columnsiç, trussheight, columndikmesectionselector), keycolumndikme);
        }

        void CreateArkaDikmeler()
        {
            // The back rail's posts over the top working story: on the inner line, TrussHeight
            // high, of the ArkaDikme section.
            if (!iscreatearkakorkuluk || trussheight <= 0 || lifts.Length == 0)
                return;
            // Stored under the same key as the back rails.
            ElementList.AddElements(Posts(columnsiç, trussheight, arkadikmesectionselector), trussframekey);
        }

        void UpdateColumnRotations()
        {
        }

        void UpdateColumnOffsets()
        {
        }

        public float ColumnDikmeOfsetBottom
        {
            get { return columndikmeofsetbottom; }
            set
            {
                if (value != columndikmeofsetbottom)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                columndikmeofsetbottom = value;
            }
        }
        public float ColumnDikmeOfsetTop
        {
            get { return columndikmeofsettop; }
            set
            {
                if (value != columndikmeofsettop)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                columndikmeofsettop = value;
            }
        }
        public float CaprazOfsetBottom
        {
            get { return caprazofsetbottom; }
            set
            {
                if (value != caprazofsetbottom)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                caprazofsetbottom = value;
            }
        }
        public float CaprazOfsetTop
        {
            get { return caprazofsettop; }
            set
            {
                if (value != caprazofsettop)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                caprazofsettop = value;
            }
        }
        public bool IsBraceOfsetSameWithColumn
        {
            get { return isbraceofsetsamewithcolumndikme; }
            set
            {
                if (value != isbraceofsetsamewithcolumndikme)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                isbraceofsetsamewithcolumndikme = value;
            }
        }
        public float TrussHeight
        {
            get { return trussheight; }
            set
            {
                if (value != trussheight)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                trussheight = value;
            }
        }
        public float TrussSideOfset { get; set; }
        public float TrussTopLevelOfset
        {
            get { return trusstoplevelofset; }
            set
            {
                if (value != trusstoplevelofset)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                trusstoplevelofset = value;
            }
        }
        public float KorkuukUçkaçıklık
        {
            get { return korkulukuçkaçıklık; }
            set
            {
                if (value != korkulukuçkaçıklık)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                korkulukuçkaçıklık = value;
            }
        }
        public SplitInfo TrussSplit
        {
            get { return trusssplit; }
            set
            {
                if (value != trusssplit)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                trusssplit = value;
            }
        }

        void CreateArkaKorkuluk()
        {
            // The back (inner) line's rails over each working story: a top rail TrussHeight above
            // the deck (ArkaDikme section) and a mid rail at half of it (the diagonal section on
            // an H scaffold, the deck main frame section on a flanged one).
            if (!iscreatearkakorkuluk || trussheight <= 0)
                return;
            // Both rail rows go through Rails, so each is laid at every lift, not only at the top.
            ElementList.AddElements(Rails(columnsiç, trussheight, arkadikmesectionselector).Concat(Rails(columnsiç, trussheight * 0.5, rd == iskeletipi.Htipi ? diagonalsectionselcto : steeldeckmainframesectionselector)).ToArray(), trussframekey);
        }

        void CreateOnKorkuluk()
        {
            // The front (outer) line's rail over each working story, TrussHeight above the deck,
            // laid only when the posts start at the deck (ColumnDikmeOfsetBottom 0).
            if (!iscreateönkorkuluk || columndikmeofsetbottom != 0 || trussheight <= 0)
                return;
            // As with the front posts, this falls back to the inner lines when there are no outer
            // ones.
            ElementList.AddElements(Rails(columnsdış.Count > 0 ? columnsdış : columnsiç, trussheight, columndikmesectionselector), keycolumnarkadikme);
        }

        /// <summary>
        /// A rail dz above each lift between each two neighbouring standards of each line.
        /// </summary>
        SteelBeam[] Rails(List<SteelColumn[]> lines, double dz, SectionSelector selector)
        {
            // Skip(1) pairs each standard with the one before it. Three standards and lifts at 2
            // and 4 m give two rails per lift at z + dz, four in all.
            return lifts.SelectMany(z => lines.SelectMany(line => line.Skip(1).Select((c, i) => new SteelBeam(At(line[i], z + dz), At(c, z + dz), selector?.Section, material)))).ToArray();
        }

        /// <summary>
        /// A post over each standard of the lines, from the top lift up h.
        /// </summary>
        SteelBeam[] Posts(List<SteelColumn[]> lines, double h, SectionSelector selector)
        {
            // Posts stand only over the top lift: with h = 1 m and lifts 2, 4 and 6 m, each post
            // runs from 6 to 7 m.
            return lines.SelectMany(line => line.Select(c => new SteelBeam(At(c, lifts[^1]), At(c, lifts[^1] + h), selector?.Section, material))).ToArray();
        }

        /// <summary>
        /// The plan position of the standard's foot, moved to height z; every rail, post, brace,
        /// stair and deck here is placed through it or the same projection.
        /// </summary>
        static Vector3d At(Column c, double z) => new Vector3d(c.StartPoint.X, c.StartPoint.Y, z);

        void CreateStairs()
        {
            // One flight a working story in the first bay, midway between the lines, from the
            // story's floor at one standard to its deck at the next, turning each story.
            if (!iscreatestair)
                return;
            var flights = new List<SteelBeam>();
            // Runs over the edges that have an outer line. The inner and outer line of edge l hold
            // the same count of standards, so index 0 and 1 exist on both once the inner line has
            // two.
            for (int l = 0; l < columnsdış.Count; l++)
                if (columnsiç[l].Length > 1)
                    for (int k = 0; k < lifts.Length; k++)
                    {
                        Vector3d Mid(int i, double z) => (At(columnsiç[l][i], z) + At(columnsdış[l][i], z)) * 0.5;
                        // The first story starts at AltOfset, each later one at the lift below it.
                        var bottom = k == 0 ? altofset : lifts[k - 1];
                        // Even stories climb from standard 0 to standard 1, odd ones climb back.
                        // With AltOfset 0 and lifts at 2 and 4 m, that gives Mid(0, 0) to Mid(1,
                        // 2), then Mid(1, 2) to Mid(0, 4).
                        flights.Add(k % 2 == 0 ? new SteelBeam(Mid(0, bottom), Mid(1, lifts[k]), stairsectionselector?.Section, material) : new SteelBeam(Mid(1, bottom), Mid(0, lifts[k]), stairsectionselector?.Section, material));
                    }
            ElementList.AddElements(flights.ToArray(), merdivenkey);
        }

        void CreateTekmelik()
        {
            // On each deck a toe board stands along each line in each bay, TekmelikYuksekliği
            // high and TekmelikKalınlığı thick, 0.1 short of the standards at each end (bay - 0.2).
            if (!iscreatetekmelik || surfacetype == ScaffoldSurfaceType.Yok)
                return;
            var boards = new List<SteelPlate>();
            foreach (var z in lifts)
                foreach (var line in columnsiç.Concat(columnsdış))
                    for (int i = 0; i + 1 < line.Length; i++)
                    {
                        // A unit vector along the bay, scaled to 0.1 m. On a 2.5 m bay the board
                        // runs 2.3 m, starting 0.1 m past the first standard.
                        var d = (line[i + 1].StartPoint - line[i].StartPoint).Normalize() * 0.1 * Metre;
                        Vector3d a = At(line[i], z) + d, c = At(line[i + 1], z) - d, h = new Vector3d(0, 0, tekmelikyüksekliği);
                        // Corners run along the bay and then up, so the plate stands vertical on
                        // the lift, named and sized by the toe board key and thickness.
                        boards.Add(new SteelPlate([a, c, c + h, a + h], new SteelPlateSection(tekmelikframekey, tekmelikkalınlığı)));
                    }
            ElementList.AddElements(boards.ToArray(), tekmelikframekey);
        }

        void CreateWoodKalas()
        {
            // Wood planks (with equal bays, or a walkway at least 0.9 wide): over each bay at each
            // lift a plank 0.1 wide from the inner line, outlined by wood members 0.05 above and
            // 0.05 below the lift, and (each lift being the other copy's updownstep, 2, above the
            // last) three planks from the outer line across the deck to that plank's edge, at the
            // lift, 0.05 and 0.1 above it (CreateSheetingFrames; p1-p2 too on the first bay of the
            // first lift).
            if (isnonuniformdistance && yürümeyolugenişliği < 0.9 * Metre)
                return;
            // With equal bays the walkway width is not checked, and wood planks are always laid
            // when chosen.
            var planks = new List<WoodBeam>();
            for (int l = 0; l < columnsdış.Count; l++)
                for (int k = 0; k < lifts.Length; k++)
                    for (int i = 0; i + 1 < columnsiç[l].Length; i++)
                        foreach (var (dz, across) in new[] { (0.05, false), (-0.05, false), (0.05, true), (0.1, true), (0.0, true) })
                        {
                            // Unit vector from the inner to the outer standard, scaled to 0.1 m;
                            // only its plan direction counts, since both points are taken at
                            // height 0.
                            var n = (At(columnsdış[l][i], 0) - At(columnsiç[l][i], 0)).Normalize() * 0.1 * Metre;
                            Vector3d p4 = At(columnsiç[l][i], lifts[k] + dz * Metre) + n, p3 = At(columnsiç[l][i + 1], lifts[k] + dz * Metre) + n;
                            // For the strips along the inner line, p1 and p2 fall back onto the
                            // inner standards, so the outline is 0.1 m wide. For the cross planks
                            // they are the outer standards, and the outline spans from the outer
                            // line to that strip's edge.
                            Vector3d p1 = across ? At(columnsdış[l][i], lifts[k] + dz * Metre) : p4 - n, p2 = across ? At(columnsdış[l][i + 1], lifts[k] + dz * Metre) : p3 - n;
                            // isFirst is true only for the first bay of the first lift of each
                            // edge. That bay gets four members per outline (twenty for its five
                            // outlines), every other bay three per outline, fifteen. The Cast
                            // relies on CreateSheetingFrames returning wood beams.
                            planks.AddRange(CreateSheetingFrames(p1, p2, p3, p4, k == 0 && i == 0).Cast<WoodBeam>());
                        }
            ElementList.AddElements(planks.ToArray(), ahşapkalaskey);
        }

        void CreateSteelDeck()
        {
            // Each bay's deck at each lift as SteelDeckVerticalCount steel planks side by side
            // across the width B, each B / count wide and 0.05 high, laid on the lift along the bay.
            var planks = new List<celikiskelekalası>();
            // Planks share the width B equally. With B = 0.9 m and 3 planks, each is 0.3 m wide.
            // Reaching here needs a count above zero, so the division is never by zero.
            float width = b / steeldeckverticalcount;
            for (int l = 0; l < columnsdış.Count; l++)
                foreach (var z in lifts)
                    for (int i = 0; i + 1 < columnsiç[l].Length; i++)
                        for (int k = 0; k < steeldeckverticalcount; k++)
                        {
                            // Each plank's axis sits at (k + 0.5) / count of the way from the
                            // inner to the outer standard, 0.15, 0.45 and 0.75 m for the example
                            // above, raised half its 0.05 m height so it rests on the lift.
                            var across = (At(columnsdış[l][i], z) - At(columnsiç[l][i], z)) * ((k + 0.5) / steeldeckverticalcount) + new Vector3d(0, 0, 0.025 * Metre);
                            planks.Add(new celikiskelekalası(At(columnsiç[l][i], z) + across, At(columnsiç[l][i + 1], z) + across, width, (float)(0.05 * Metre)));
                        }
            ElementList.AddElements(planks.ToArray(), steeldeckframeskey);
        }

        void CreateSheeting()
        {
            // Each working story's deck: one steel plate over each bay between the inner and the
            // outer line, at the lift's height, TekmelikKalınlığı thick (the only plate thickness
            // the scaffold holds; the first commit's CreateSheets gives it its sheets); with a
            // SteelDeckVerticalCount, steel planks instead (CreateSteelDeck), with IsCreateWoodKalas
            // wood planks (CreateWoodKalas).
            if (surfacetype == ScaffoldSurfaceType.Yok)
                return;
            // Precedence: steel planks win over wood planks, and either one replaces the plates.
            if (steeldeckverticalcount > 0)
            {
                CreateSteelDeck();
                return;
            }
            if (iscreatewoodkalas)
            {
                CreateWoodKalas();
                return;
            }
            var decks = new List<SteelPlate>();
            for (int l = 0; l < columnsdış.Count; l++)
                foreach (var z in lifts)
                    for (int i = 0; i + 1 < columnsiç[l].Length; i++)
                    {
                        // Shadows the static At with the lift height z bound in, to shorten the
                        // call below.
                        Vector3d At(Column c) => new Vector3d(c.StartPoint.X, c.StartPoint.Y, z);
                        // Corners go inner i, inner i + 1, outer i + 1, outer i, so the outline
                        // runs round the bay without crossing itself; the frames returned are not
                        // used.
                        CreateSheetingPlates(At(columnsiç[l][i]), At(columnsiç[l][i + 1]), At(columnsdış[l][i + 1]), At(columnsdış[l][i]), out SteelPlate[] plates, out Frame[] frames, i == 0);
                        decks.AddRange(plates);
                    }
            ElementList.AddElements(decks.ToArray(), sheetkeys);
        }

        void CreateWallBeams()
        {
            // At each lift a ledger joins each two neighbouring standards of a line, and a
            // transom joins each inner standard to its outer one, once where two edges share both.
            var beams = new List<SteelBeam>();
            foreach (var z in lifts)
            {
                // Reset at each lift, so at a corner the shared inner and outer pair gets one
                // transom per lift, not one per edge.
                var laid = new HashSet<(SteelColumn, SteelColumn)>();
                // Ledgers are laid along each bay of every line, inner and outer alike: a line of
                // 5 standards gives 4 ledgers per lift.
                foreach (var line in columnsiç.Concat(columnsdış))
                    for (int i = 0; i + 1 < line.Length; i++)
                        beams.Add(CreateWallBeam(line[i], new Vector3d(line[i + 1].StartPoint.X, line[i + 1].StartPoint.Y, z)));
                // Transoms join standard i of the inner line to standard i of the outer line; this
                // relies on the two lines of one edge holding equal counts.
                for (int l = 0; l < columnsdış.Count; l++)
                    for (int i = 0; i < columnsiç[l].Length; i++)
                        if (laid.Add((columnsiç[l][i], columnsdış[l][i])))
                            beams.Add(CreateWallBeam(columnsiç[l][i], new Vector3d(columnsdış[l][i].StartPoint.X, columnsdış[l][i].StartPoint.Y, z)));
            }
            ElementList.AddElements(beams.ToArray(), wallbeamkey);
        }

        public float WallFramelength
        {
            get { return wallframelength; }
            set
            {
                if (value != wallframelength)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                wallframelength = value;
            }
        }

        SteelBeam CreateWallBeam(Column column, Vector3d point)
        {
            // The beam starts at the column's plan position, raised to the end point's height, so
            // it is level whenever the end point is built at the same lift.
            return new SteelBeam(new Vector3d(column.StartPoint.X, column.StartPoint.Y, point.Z), point, wallframesectionselector?.Section, material);
        }

        public float Cf_dik
        {
            get { return cfdik; }
            set
            {
                if (value != cfdik)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                cfdik = value;
            }
        }
        public float Cf_paralel
        {
            get { return cfparalel; }
            set
            {
                if (value != cfparalel)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                cfparalel = value;
            }
        }
        public float Cs
        {
            get { return cs; }
            set
            {
                if (value != cs)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                cs = value;
            }
        }
        public float qi
        {
            get { return qiprivate; }
            set
            {
                if (value != qiprivate)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                qiprivate = value;
            }
        }

        void UpdateWindCoefficients()
        {
        }

        public int BraceStep
        {
            get { return bracestep; }
            set
            {
                if (value != bracestep)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                bracestep = value;
            }
        }
        public bool IsCreateOnKorkuluk
        {
            get { return iscreateönkorkuluk; }
            set
            {
                if (value != iscreateönkorkuluk)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreateönkorkuluk = value;
            }
        }
        public bool IsCreateSingleBrace
        {
            get { return iscreatesinglebrace; }
            set
            {
                if (value != iscreatesinglebrace)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                iscreatesinglebrace = value;
            }
        }
        public float BraceEndOfset
        {
            get { return braceendofset; }
            set
            {
                if (value != braceendofset)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                braceendofset = value;
            }
        }

        void CreateBraces()
        {
            // On the outer face (the edge's own line when there is none) every BraceStep-th bay
            // takes one diagonal per story, from a standard's foot of the story to the next
            // standard's top of it, the bays' diagonals turning alternately.
            var braces = new List<SteelBeam>();
            // With no outer lines the braces go on the inner ones instead. With BraceStep 2 and 5
            // standards, bays starting at 0 and 2 are braced; bay 4 does not exist.
            foreach (var line in columnsdış.Count > 0 ? columnsdış : columnsiç)
                for (int i = 0; i + 1 < line.Length; i += bracestep)
                    for (int k = 0; k < lifts.Length; k++)
                    {
                        // The bay's two standards, taken from left to right along the line.
                        Column a = line[i], c = line[i + 1];
                        // On odd stories the ends swap, so successive stories' diagonals zig-zag
                        // up the bay. With lifts at 2 and 4 m, story 0 runs from a's foot at
                        // AltOfset to c at 2, and story 1 from c at 2 to a at 4.
                        if (k % 2 == 1)
                            (a, c) = (c, a);
                        // The first story's brace starts at the standards' feet (AltOfset); each
                        // later one starts at the lift below.
                        var bottom = k == 0 ? altofset : lifts[k - 1];
                        braces.Add(new SteelBeam(new Vector3d(a.StartPoint.X, a.StartPoint.Y, bottom), new Vector3d(c.StartPoint.X, c.StartPoint.Y, lifts[k]), bracesectionselector?.Section, material));
                    }
            ElementList.AddElements(braces.ToArray(), bracekeys);
        }

        public int SteelDeckVerticalCount
        {
            get { return steeldeckverticalcount; }
            set
            {
                if (value != steeldeckverticalcount)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                steeldeckverticalcount = value;
            }
        }

        public ScaffoldSurfaceType SurfaceType
        {
            get
            {
                return surfacetype;
            }
            set
            {
                if (value != surfacetype)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                surfacetype = value;
            }
        }
        public bool IsCreateWoodKalas
        {
            get
            {
                return iscreatewoodkalas;
            }
            set
            {
                if (value != iscreatewoodkalas)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));


                iscreatewoodkalas = value;
            }
        }

        void UpdateSurface()
        {
        }
        Frame[] CreateSheetingFrames(Vector3d point1, Vector3d point2, Vector3d point3, Vector3d point4, bool isFirst)
        {
            // A wood plank's members, 0.03 x 0.05, along its outline's edges 2-3, 3-4 and 4-1, with
            // 1-2 before them on the first (as the first commit's other copy lays its wood planks).
            var edges = isFirst ? new[] { (point1, point2), (point2, point3), (point3, point4), (point4, point1) } : new[] { (point2, point3), (point3, point4), (point4, point1) };
            // Every member gets a new 0.03 by 0.05 m rectangular section and its own wood material
            // instance.
            return edges.Select(e => new WoodBeam(e.Item1, e.Item2, new ZENTEZO.Structures.FrameSections.SingleSections.RectangleSection((float)(0.03 * Metre), (float)(0.05 * Metre)), new FrameWoodMaterial())).ToArray();
        }

        public float YurumeYoluGenişliği
        {

            get
            {
                return yürümeyolugenişliği;
            }
            set
            {
                if (value != yürümeyolugenişliği)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                yürümeyolugenişliği = value;
            }
        }

        Frame[] CreateSheetingPlates(Vector3d point1, Vector3d point2, Vector3d point3, Vector3d point4, out SteelPlate[] plates, out Frame[] frames, bool isFirst)
        {
            // The whole bay is a single plate over the four corners as given, named by the deck
            // key and as thick as the toe boards; no frames are made, so the returned array is
            // empty.
            plates = [new SteelPlate([point1, point2, point3, point4], new SteelPlateSection(sheetkeys, tekmelikkalınlığı))];
            frames = [];
            return frames;
        }

        public float TekmelikYuksekliği
        {
            get { return tekmelikyüksekliği; }
            set
            {
                if (value != tekmelikyüksekliği)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                tekmelikyüksekliği = value;
            }
        }
        public float TekmelikKalınlığı
        {
            get { return tekmelikkalınlığı; }
            set
            {
                if (value != tekmelikkalınlığı)
                    GroupsChanged.Invoke(this, new CollectionChangeEventArgs(CollectionChange.Update, value));
                tekmelikkalınlığı = value;
            }
        }

        void LoadDefaultProperties()
        {
        }



        public override void Move(CopyData data)
        {
            base.Move(data);
        }

        public override MoveInfo MoveInfo
        {
            get
            {
                // The scaffold's step, its height (the top lift) and its first edge's length.
                var edge = Edges.First().GetEdgePoints();
                // The height reads 0 when there are no lifts, and the length is measured between
                // the first edge's end points only.
                return
                    new MoveInfo(
                        "Scaffold",
                        new Vector3d(
                            this.StepLength,
                            lifts.Length > 0 ? lifts[^1] : 0,
                            (edge[^1].pos - edge[0].pos).Length));
            }
        }

        /// <summary>
        /// The scaffold with this one's settings on copies of its edges moved by the copy; the
        /// copier fills it with the copies of its members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (ScaffoldBase)CreateCopyProperties();
            // Each edge is copied, so the points moved below belong to the copy alone and this
            // scaffold's edges stay put.
            g.Edges = Edges?.Select(e => e.CreateCopy()).ToArray();
            // A null Edges leaves nothing to transform.
            foreach (var point in g.Edges?.SelectMany(e => e.GetEdgePoints()) ?? new ShapePoint[0])
                point.pos = data.TransformVector(point.pos);
            // Registering the new group with the copy data lets the copier place the copied
            // members in it.
            data.SetNewGroup(g);
            return g;
        }

        /// <summary>
        /// A scaffold of the same kind with this one's settings, its section selectors and splits
        /// its own.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            // Needs a parameterless constructor on the runtime type. Field initializers run here
            // and are then overwritten by the loop below.
            var g = (ScaffoldBase)Activator.CreateInstance(GetType());
            // Walks from the runtime type down to, but not including, StructureGroup, taking each
            // level's own instance fields; readonly fields keep the values the new instance was
            // built with.
            for (var type = GetType(); type != typeof(StructureGroup); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Where(f => !f.IsInitOnly))
                    field.SetValue(g, field.GetValue(this) is ZENTEZO.Structures.FrameSections.SectionSelector or ZENTEZO.Structures.FrameArray.SplitInfo ? ((ICloneable)field.GetValue(this)).Clone() : field.GetValue(this));
            return g;
        }

        ZENTEZO.Structures.Shapes.ShapeBase[] IcontainShapes.GetShapes()
        {
            // Collects the anchor points of the outer standards' members whose ElementType holds
            // any ScaffoldColumnType name. The line below does the same for the inner standards; a
            // standard shared by both lines adds its points to both shapes.
            Shapes.Shape yandikmeshape = new([.. columnsdış.SelectMany(a => a.Select(a => a.Edges.Where(a => Enum.GetNames(typeof(ScaffoldColumnType)).AsSpan().ContainsAny(a.ElementType)).Cast<Frame>().ToArray())).SelectMany(a => a).SelectMany(a => a.Edges).SelectMany(a => a.FilteredAncorPoints)], []);
            Shapes.Shape içdikmeshape = new([.. columnsiç.SelectMany(a => a.Select(a => a.Edges.Where(a => Enum.GetNames(typeof(ScaffoldColumnType)).AsSpan().ContainsAny(a.ElementType)).Cast<Frame>().ToArray())).SelectMany(a => a).SelectMany(a => a.Edges).SelectMany(a => a.FilteredAncorPoints)], []);
            // Tags the outer shape yandikme and the inner one içdikme, returned in that order.
            yandikmeshape.ElementType = [yandikme]; içdikmeshape.ElementType = [içdikme];

            return [yandikmeshape, içdikmeshape];
        }
    }
}
