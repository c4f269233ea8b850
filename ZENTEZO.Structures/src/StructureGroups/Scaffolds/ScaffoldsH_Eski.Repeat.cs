/*
 * Builds a scaffold structure group from a set of edges as a StructureGroup that also implements
 * IcontainShapes and IScaffoldInfo. The edge constructor first gives a default to any setting that
 * reads as null, zero or empty. It then averages the lower and upper edge ends and their
 * perpendiculars into reference points and normals. Last, it starts fourteen build steps as
 * parallel tasks and waits for all of them. CreateWallBeam, CreateDeckFrames and
 * CreateDeckFramesWithPlate make steel members through ElementFactory. The deck helpers cut a run
 * into pieces capped at ScaffHFrameMaxLength and link each piece to the previous one by sharing
 * its end joint.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using Matrix3 = ZENTEZO.Graphics.Matrix4x3;
using Vector3 = ZENTEZO.Graphics.Vector3d;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// The fields below hold settings and built members. In the code shown, Edges and stairproperty
    /// are set by the edge constructor, and b and propertytruss are read by the member-building
    /// helpers.
    /// </summary>
    public class ScaffoldsH_Eski : StructureGroup, Shapes.IcontainShapes, IScaffoldInfo
    {
        double steplength;
        FrameArray.SplitInfo legnthsplit;
        bool isnonuniformdistance;
        internal int workingstorycount;
        internal FrameArray.SplitInfo verticalsplit;

        internal FrameSections.SectionSelector columnsectionselector;
        internal FrameSections.SectionSelector stairsectionselector;
        internal FrameSections.SectionSelector wallframesectionselector;

        FrameSteelMaterial material;
        public BeamGroup.BeamGroup propertybeamgroup;

        /// <summary>
        /// Both deck helpers read this to size the rail section: the depth they pass is b minus
        /// propertytruss.TrusQuadPart.Height.
        /// </summary>
        internal float b;


        internal float sheettingofset;
        internal bool iscreatetruss;
        internal bool iscreatestair;
        internal bool iscreatebrace;
        internal float columnarkadikmeofset;
        internal FrameSections.SectionSelector bracesectionselector;
        /// <summary>
        /// The edge constructor sets this to the caller's array reference, not a copy, so later
        /// changes to that array show through. CreateDeckFramesWithPlate builds every plate on
        /// Edges[0], so at least one edge must be present.
        /// </summary>
        public Shapes.EdgeBase[] Edges;
        internal FrameSections.SectionSelector columndikmesectionselector;
        internal FrameSections.SectionSelector arkadikmesectionselector;
        internal FrameSections.SectionSelector steeldeckmainframesectionselector;
        internal FrameSections.SectionSelector steeldecktrussframesectionselector;
        internal FrameSections.SectionSelector diagonalsectionselcto;


        internal ScaffoldLoadType loadtype;

        internal float steepplatedeadload;
       
        public double liveload;
        public double topliveload;
        internal bool yöndeğiştir;
        internal int[] disablewallbeamindex;
        List<SteelColumn[]> columnsdış;
        List<SteelColumn[]> columnsiç;



        static string keycolumns = "columns";


        static string keyyankorkuluk = "yankorkuluk";
        static string keycolumnarkadikme = "columnsarkadikme";
        public float columndikmeofsetbottom;
        public float columndikmeofsettop;
        internal float caprazofsetbottom;
        internal float caprazofsettop;
        /// <summary>
        /// Supplies the SideOfset and Frame0 section used for wall beams, and the quad height that
        /// trims deck rail depth. The edge constructor creates a default TrusGeneralChord when this
        /// is null, before any of those reads.
        /// </summary>
        public TrusGeneralChord propertytruss;
        internal float trussheight;
        internal float trusstoplevelofset;
        SplitInfo trusssplit;
        static string trussframekey = "trussframes";

        /// <summary>
        /// The edge constructor fills this with a default Stair when it is null.
        /// </summary>
        public Stair stairproperty;
        static string merdivenkey = "merdiven";

        
        List<Frame[]> sheetingframes;

        static string keycolumndikme = "columnsdikme";

        float wallframelength;
        static string wallbeamkey = "wallframe";

        float cfdik;
        float cfparalel;
        float cs;
        float qiprivate;


        internal int bracestep;
        internal bool iscreateönkorkuluk;
        internal bool iscreatesinglebrace;
        static string bracekeys = "braces";
        public int steeldeckverticalcount;

        public ScaffoldSurfaceType surfacetype;
        public bool iscreatewoodkalas;

        static string surfacekey = "kaplama";
        static string ahşapkalaskey = "ahşapkalas";
        static string steeldeckframeskey = "çeliktonozçubuklar";
        static string tekmelikframekey = "tekmelikframes";
        static string steeldecktrussframeskey = "çeliktonozaraçubuklar";
        SteelPlate[][] katdöşemeleri;
        public float tekmelikyüksekliği;
        public float tekmelikkalınlığı;
        Frame[] üstkatahşaplar;
        public static string sheetkeys = "steelplate";

        /// <summary>
        /// Each method and accessor in this class carries MethodImplOptions.NoInlining, which keeps
        /// the JIT from inlining it. This parameterless constructor sets no defaults, unlike the
        /// edge constructor below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScaffoldsH_Eski()
        {
        }
        public override string MenuGroupType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool IsVisibleForMenü()
        {
            return true;
        }
        public bool IsCreateTruss
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Works in three stages. First it defaults any unset setting. Then it derives reference
        /// points and normals from the edges. Finally it runs the build steps on the thread pool
        /// and blocks until they all end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScaffoldsH_Eski(Shapes.EdgeBase[] edges)
        {
            Edges = edges;

            // Each selector check follows one pattern: when the property reads null, a new
            // SectionSelector owned by this group gets one default section from SectionFactory. A
            // selector that already reads non-null keeps its sections unchanged.
            if (ColumnSectionSelector == null)
            {
                ColumnSectionSelector = new FrameSections.SectionSelector(this);
                ColumnSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.XfrFlanKey, 300, 8, 12f));
            }
            if (StairSectionSelector == null)
            {
                StairSectionSelector = new FrameSections.SectionSelector(this);
                StairSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.XfrFlanKey, 300, 8, 12f));
            }
            if (WallBeamSectionSelector == null)
            {
                WallBeamSectionSelector = new FrameSections.SectionSelector(this);
                // Wall beams default to the UnpFrameKey section type, while columns and stairs
                // above default to XfrFlanKey.
                WallBeamSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.UnpFrameKey, 100, 4, 8f));
            }

            if (BraceSectionSelector == null)
            {
                BraceSectionSelector = new FrameSections.SectionSelector(this);
                // The brace, post and rear post selectors use the same WfrRhsFrameKey arguments,
                // but each gets its own SectionFactory.Create call and its own selector.
                BraceSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 100, 2.5f, 5f));
            }

            if (ColumnDikmeSectionSelector == null)
            {
                ColumnDikmeSectionSelector = new FrameSections.SectionSelector(this);
                ColumnDikmeSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 100, 2.5f, 5f));
            }
            if (ArkaDikmeSectionSelector == null)
            {
                ArkaDikmeSectionSelector = new FrameSections.SectionSelector(this);
                ArkaDikmeSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 100, 2.5f, 5f));
            }

            if (SteelDeckmainFrameSectionSelector == null)
            {
                SteelDeckmainFrameSectionSelector = new FrameSections.SectionSelector(this);
                // Steel deck main frames and diagonals share one set of WfrRhsFrameKey arguments.
                // Deck truss frames differ only by a first argument of 40 instead of 60.
                SteelDeckmainFrameSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 60, 2.5f, 4.5f));
            }
            if (SteelDeckTrussFrameSectionSelector == null)
            {
                SteelDeckTrussFrameSectionSelector = new FrameSections.SectionSelector(this);
                SteelDeckTrussFrameSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 40, 2.5f, 4.5f));
            }


            if (DiagonalSectionSelector == null)
            {
                DiagonalSectionSelector = new FrameSections.SectionSelector(this);
                DiagonalSectionSelector.Sections.AddValue(SectionFactory.Create(XFAdapterKeys.WfrRhsFrameKey, 60, 2.5f, 4.5f));
            }



            if (Material == null)
            {
                // The default material gets Id 1 through an object initializer, and it is set only
                // when Material reads null.
                Material = new FrameSteelMaterial(235, 360) { Id = 1 };
            }
            if (propertytruss == null)
            {
                propertytruss = new TrusGeneralChord();
            }
            // A StepLength of 0 counts as unset and becomes 100. The deck helpers later pass
            // StepLength to Vector3.BSTDistance.
            if (StepLength == 0)
            {
                StepLength = 100;
            }
            // An empty vertical split becomes three equal entries of 20. WorkingStoryCount is set
            // to 3 at the same time, so the story count matches the entry count.
            if (VerticalSplit.Items.Items.Length == 0)
            {
                VerticalSplit = new SplitInfo(new double[] { 20, 20, 20 });
                WorkingStoryCount =3;
            }
            if (LengthSplit.Items.Items.Length == 0)
            {

                // The default length split has a single entry of 25, with Ratio taken from
                // ZentezoSteelConstants.MaximumForBracketAngleWithWalls.
                LengthSplit = new SplitInfo(new double[] { 25 }) {Ratio=ZentezoSteelConstants.MaximumForBracketAngleWithWalls,};
            }
            if (TrussSplit.Items.Items.Length == 0)
            {
                TrussSplit = new SplitInfo(5, 20);
            }
            if(stairproperty==null)
            {
                stairproperty = new Stair();
                stairproperty.StairDiagram.SectionDiagram.HasDefault = true;
                // The default stair is defined by two parallel line edges, 100 apart in x, each
                // rising 200 in z from z 0.
                stairproperty.Edges = new EdgeBase[2];
                stairproperty.Edges[0] = new LineEdge(new Vector3(0, 0, 0), new Vector3(0.0f, 0, 200));
                stairproperty.Edges[1] = new LineEdge(new Vector3(100, 0, 0), new Vector3(100.0f, 0, 200));

            }

           


            // The chained assignment sets VerticalSplitType first and then copies the same Custom
            // value into SplitType. This runs on every construction, even when a non-empty split
            // was already present.
            VerticalSplit.SplitType = VerticalSplit.VerticalSplitType = VerticalSplitType.Custom;
            
            // mainvector and altvector sum the lower and upper end of each edge, gnormal and
            // alternormal sum those ends' perpendiculars, and klmvector sums both ends. All start
            // at zero so the loop can add into them.
            Vector3 mainvector = new Vector3(0, 0, 0), altvector = new Vector3(0, 0, 0);
            Vector3 klmvector = new Vector3(0, 0, 0);
            Vector3 mainstartpoint = new Vector3(0, 0, 0);
            Vector3 altstartpoint = new Vector3(0, 0, 0);
            int nkolon = Edges.Length;
            Vector3 gnormal = new Vector3(0, 0, 0);
            Vector3 alternormal = new Vector3(0, 0, 0);
            // For each edge, the end with the smaller z goes into the main sums and the other end
            // into the alternate sums. An edge with equal z at both ends takes the else branch, so
            // its end point is counted as the lower one.
            for (int ix = 0; ix < nkolon; ix++)
            {
                Vector3 start = Edges[ix].GetStartPosition();
                Vector3 end = Edges[ix].GetEndPosition();
                klmvector += start;
                klmvector += end;
                if (start.z < end.z)
                {
                    mainvector += start;
                    altvector += end;
                    gnormal += start.GetPerpendicular();
                    alternormal += end.GetPerpendicular();
                    // Among edges whose start is lower, a start with a smaller x than the current
                    // mainstartpoint replaces it; on the first edge the start is taken regardless.
                    // Example: rising edges starting at x 40 and then x 10 leave mainstartpoint at
                    // the x 10 point.
                    if (mainstartpoint.x > start.x || ix == 0)
                    {
                        mainstartpoint = start;
                    }

                }
                else
                {
                    mainvector += end;
                    altvector += start;
                    gnormal += end.GetPerpendicular();
                    alternormal += start.GetPerpendicular();
                    // In this branch the edge's start is its upper end, and that point is what
                    // altstartpoint takes, under the same first-edge or smaller-x rule.
                    if (altstartpoint.x > start.x || ix == 0)
                    {
                        altstartpoint = start;
                    }
                }
            }
            // Dividing each sum by the edge count turns it into an average. For example, two edges
            // with lower ends at z 0 and z 10 give mainvector a z of 5.
            mainvector = mainvector * (1f / nkolon);
            altvector = altvector * (1f / nkolon);
            gnormal = gnormal * (1f / nkolon);
            alternormal = alternormal * (1f / nkolon);
            // When the two averaged perpendiculars differ by more than 1 in length, alternormal is
            // nudged toward the direction from altstartpoint to mainstartpoint.
            if ((gnormal - alternormal).GetLength() > 1)
            {
                Vector3 presmainstartpoint = (mainstartpoint - altstartpoint);
                float plnrdis = (mainstartpoint - altstartpoint).GetLength();
                // The plnrdis > 0 test keeps coincident start points from causing a division by
                // zero. The direction is normalised and then scaled by a tenth of the normals'
                // difference, so a difference of 5 moves alternormal 0.5 along that unit
                // direction.
                if (plnrdis > 0)
                {
                    presmainstartpoint = presmainstartpoint * (1 / plnrdis);
                    alternormal = alternormal + presmainstartpoint * ((alternormal - gnormal).GetLength() / 10);
                }
            }

            // klmvector holds two points per edge, so dividing by 2 * nkolon gives the centroid of
            // all end points.
            klmvector = klmvector * (1f / (2 * nkolon));
            // normal2 is the unit form of gnormal and normal1 the unit form of alternormal. Below,
            // p1 pairs mainvector with normal1, and p2 pairs altvector with normal2.
            Vector3 normal2 = gnormal * (1.0f / gnormal.GetLength());
            Vector3 normal1 = alternormal * (1.0f / alternormal.GetLength());

            // The array has exactly fourteen slots, and fourteen StartNew calls follow. Adding a
            // step means growing the array: an extra call would run past the end, and a slot left
            // null would make Task.WaitAll throw.
            var tasks = new Task[14];
            int itask = 0;

            // StartNew queues each step on the thread pool, so steps may run at the same time and
            // in any order. No step can rely on another having finished, and any fields they share
            // are accessed concurrently.
            tasks[itask++] = Task.Factory.StartNew(new Action(ConfigureBraceConnection));

            // p1 and p2 step BeamLenght along normal1 and normal2 from the main and alternate
            // averages.
            var p1 = mainvector + normal1 * BeamLenght;
            var p2 = altvector + normal2 * BeamLenght;

            tasks[itask++] = Task.Factory.StartNew(new Action(CollectStoryColumns));
            tasks[itask++] = Task.Factory.StartNew(new Action(CollectBracesAndWalls));
            tasks[itask++] = Task.Factory.StartNew(new Action(ComputeGuardRailAmounts));
            tasks[itask++] = Task.Factory.StartNew(new Action(AssignColumnSections));
            tasks[itask++] = Task.Factory.StartNew(new Action(AssignColumnRestraints));
            tasks[itask++] = Task.Factory.StartNew(new Action(AssignPostRestraints));
            tasks[itask++] = Task.Factory.StartNew(new Action(AssignDiagonalRestraints));
            tasks[itask++] = Task.Factory.StartNew(new Action(CountTrussBeams));
            tasks[itask++] = Task.Factory.StartNew(new Action(AllocateVarBeams));
            tasks[itask++] = Task.Factory.StartNew(new Action(FillVarBeams));
            tasks[itask++] = Task.Factory.StartNew(new Action(CreateStoryFrames));
            tasks[itask++] = Task.Factory.StartNew(new Action(CreateSheetingFrames));
            tasks[itask++] = Task.Factory.StartNew(new Action(CreateSheetings));

            // WaitAll blocks until every step ends and rethrows any step failures wrapped in an
            // AggregateException, so one failed step makes the constructor throw.
            Task.WaitAll(tasks);
            
        }
        /// <summary>
        /// Both deck helpers pass this value to Vector3.BSTDistance when they measure a run's
        /// length.
        /// </summary>
        public double StepLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameArray.SplitInfo LengthSplit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool IsNonUniformDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// The constructor sets this to 3 alongside the three-entry default VerticalSplit.
        /// </summary>
        public int WorkingStoryCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameArray.SplitInfo VerticalSplit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector ColumnSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector StairSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector WallBeamSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector BraceSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector ColumnDikmeSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector ArkaDikmeSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector SteelDeckmainFrameSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FrameSections.SectionSelector SteelDeckTrussFrameSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public SectionSelector DiagonalSectionSelector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }


        public FrameSteelMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelColumn[] GetColumns()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelBeam[] GetBraces()
        {
            return null;
        }
        public float B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float SheetingOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }


        public bool IsCreateStair
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsCreateBrace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float ColumnArkaDikmeOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateScafoldH(ZENTEZO.Structures.Shapes.EdgeBase[] edges)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CollectStoryColumns()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CollectBracesAndWalls()
        {
        }
        public ScaffoldLoadType LoadType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ScaffoldLoadType);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float SteelPlateDeadLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ComputeGuardRailAmounts()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AssignColumnSections()
        {
        }
        public bool Yondeğiştir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public int[] DisableWallRestraint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AssignColumnRestraints()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AssignPostRestraints()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AssignDiagonalRestraints()
        {
        }
        public float ColumnDikmeOfsetBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }
        public float ColumnDikmeOfsetTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }

        public float CaprazOfsetBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }
        public float CaprazOfsetTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }
        public float TrussHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float TrussSideOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }
        public float TrussTopLevelOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }
        /// <summary>
        /// When this split has no items, the constructor replaces it with SplitInfo(5, 20).
        /// </summary>
        public SplitInfo TrussSplit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CountTrussBeams()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AllocateVarBeams()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FillVarBeams()
        {
        }
        public float WallFramelength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }


        /// <summary>
        /// Creates a wall beam on a storey column at the height given by offset.z. It returns null
        /// when the ratio denominator h2 - h1 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        SteelBeam CreateWallBeam(Column storyColumn, Vector3 offset)
        {

            // g1 and g2 are the first two points of the column's JointI, so JointI must hold at
            // least two points. Only their z values bound the height range, and only offset.z is
            // read from offset.
            Vector3 g1 = storyColumn.JointI.Points[0], g2 = storyColumn.JointI.Points[1];

            float h1 = g1.z, h2 = g2.z;
            if (((h2 - h1) != 0))
            {
                // Worked example: h1 0, h2 200 and offset.z 50 give ratio 50 / 200 = 0.25. The
                // weights are then 0.75 on g1 and 0.25 on g2.
                float level = offset.z, ratio = (level - h1) / (h2 - h1);
                // The weights sum to 1, so pos lies on the line through g1 and g2. A level outside
                // h1..h2 extrapolates: offset.z 250 with h1 0 and h2 200 gives ratio 1.25, weights
                // -0.25 and 1.25, and a point past g2.
                var st = new float[] { 1 - ratio, ratio };
                var n = new int[] { 0, 1 };
                var pos = g2 * (st[1]) + g1 * (st[0]);
                Vector3 normal;

                normal = storyColumn.Normal;
                // The beam runs from pos along the column normal by the truss quad part's
                // SideOfset. For inner columns the sign is flipped, so SideOfset 30 puts dep 30
                // units along the normal for other columns and 30 units against it for inner ones.
                float shpc = propertytruss.TrusQuadPart.SideOfset;
                if (storyColumn.BeamType == BeamType.InnerColumn)
                {
                    shpc *= -1;
                }
                Vector3 dep = pos + normal * (shpc);

                // The member takes its section from propertytruss.MainquadPart.Frame0 and is
                // tagged with FrameKey, the WallBeamSelf load type and the WallBeam beam type.
                var beam = ElementFactory.CreateUNJStraight(pos, dep, normal, propertytruss.MainquadPart.Frame0, FrameKey, LoadFactory.LoadTypeEnum.WallBeamSelf, BeamType.WallBeam);
                return beam;
            }
            return null;

        }
        public float Cf_dik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float Cf_paralel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float Cs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float qi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateStoryFrames()
        {
        }
        public int BraceStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool IsCreateOnKorkuluk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool IsCreateSingleBrace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConfigureBraceConnection()
        {
        }
        public int SteelDeckVerticalCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public ScaffoldSurfaceType SurfaceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ScaffoldSurfaceType);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool IsCreateWoodKalas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateSheetingFrames()
        {
        }
        /// <summary>
        /// Builds deck rails from startPoint to endPoint, raised by ofset. The top story gets one
        /// frame; other stories get a chain of pieces capped at ScaffHFrameMaxLength, each starting
        /// on the previous piece's end joint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Frame[] CreateDeckFrames(Vector3 normal, Vector3 ofset, Vector3 startPoint, Vector3 endPoint, bool isTopStory)
        {
            var horzdir = (endPoint - startPoint).GetUnit();
            // The rail depth is b minus the truss quad height, so b 50 with a height of 10 gives
            // 40; the other two arguments are fixed.
            var newcolsection = SectionFactory.Create(XFAdapterKeys.SymRhsFrameKey, b - propertytruss.TrusQuadPart.Height, 4, 3);


            if (isTopStory)
            {
                // The top story gets a single unsplit frame oriented by the identity matrix rather
                // than by normal.
                return new Frame[] { ElementFactory.CreateUNJStraight(startPoint + ofset, endPoint + ofset, Matrix3.GetI(), newcolsection) };
            }
            else
            {
                // dist is the run length from Vector3.BSTDistance using StepLength. dist2 is what
                // Vector3.GetMultipleFromDistances returns for dist and ScaffHFrameMaxLength, and
                // the loop uses it as its count of pieces.
                var dist = Vector3.BSTDistance(startPoint, endPoint, StepLength, horzdir, 0);

                var dist2 = Vector3.GetMultipleFromDistances(dist, ScaffHFrameMaxLength);
                if (dist2 > 0)
                {
                    int alpha;
                    // The arrays have one slot more than dist2 so the closing piece made after the
                    // loop has a place.
                    var res = new Frame[dist2 + 1];
                    var rs = new SteelBeam[dist2 + 1];
                    var cs = new SteelBeamJoint[dist2 + 1];
                    for (alpha = 0; alpha < dist2; alpha++)
                    {
                        // Piece alpha starts alpha full lengths along the run and is capped at the
                        // length still left. Example: dist 450, maximum 200 and dist2 2 give two
                        // 200-long pieces starting at 0 and 200; the closing piece then covers the
                        // rest.
                        var i2 = startPoint + horzdir * ScaffHFrameMaxLength * alpha;
                        rs[alpha] = ElementFactory.CreateUNJStraight(i2 + ofset, i2 + horzdir * Math.Min((dist - ScaffHFrameMaxLength * alpha), ScaffHFrameMaxLength) + ofset, normal, newcolsection);
                        // Each piece's end joint is kept in cs and gets HingeRemove with (0, 0,
                        // -90). The next piece starts on that same joint object, which links the
                        // pieces into one chain.
                        cs[alpha] = rs[alpha].Joints[1];
                        cs[alpha].HingeRemove(new Vector3(0, 0, -90));
                        res[alpha] = rs[alpha];
                        if (alpha > 0)
                        {
                            rs[alpha].SetStartJoint(cs[alpha - 1]);
                        }
                    }
                    // With fixeddikmes, the closing piece is a full ScaffHFrameMaxLength laid back
                    // from endPoint, so it overlaps the last loop piece when less than a full
                    // length is left. Its start shares the last chain joint, and its end gets a
                    // new SteelBeamJoint with HingeRemoveAngleZ -90.
                    if (fixeddikmes)
                    {
                        var i2 = endPoint - horzdir * ScaffHFrameMaxLength;
                        var last = ElementFactory.CreateUNJStraight(i2 + ofset, endPoint + ofset, normal, newcolsection);
                        if (alpha > 0)
                        {
                            last.SetStartJoint(cs[alpha - 1]);
                            last.SetEndJoint(new SteelBeamJoint(XFAdapterKeys.XfrKey) { HingeRemoveAngleZ = -90 });
                        }
                        res[alpha] = last;
                    }
                    else
                    {
                        // Otherwise the closing piece runs from where the loop stopped to
                        // endPoint, using the identity matrix, and starts on the previous piece's
                        // end joint. alpha is at least 1 here, so cs[alpha - 1] has been set.
                        rs[alpha] = ElementFactory.CreateUNJStraight(startPoint + horzdir * ScaffHFrameMaxLength * alpha + ofset, endPoint + ofset, Matrix3.GetI(), newcolsection);
                        rs[alpha].SetStartJoint(cs[alpha - 1]);
                        res[alpha] = rs[alpha];
                    }
                    return res;
                }
                else
                {
                    // When dist2 is 0 or less, a single frame spans the whole run.
                    return new Frame[] { ElementFactory.CreateUNJStraight(startPoint + ofset, endPoint + ofset, Matrix3.GetI(), newcolsection)
                }
                   ;

                }
            }

        }
        /// <summary>
        /// Works like CreateDeckFrames but builds two parallel rails and one SteelPlate. The
        /// returned array is the same object as frames, and p1 holds exactly one plate built on
        /// Edges[0] in both branches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Frame[] CreateDeckFramesWithPlate(Vector3 normal, Vector3 ofset, Vector3 startPoint, Vector3 endPoint, out SteelPlate[] p1, out Frame[] frames, bool isTopStory)
        {
            var horzdir = (endPoint - startPoint).GetUnit();

            var newcolsection = SectionFactory.Create(XFAdapterKeys.SymRhsFrameKey, b - propertytruss.TrusQuadPart.Height, 4, 3);

            if (isTopStory)
            {
                var f1 = ElementFactory.CreateUNJStraight(startPoint + ofset, endPoint + ofset, Matrix3.GetI(), newcolsection);
                // The second top-story rail sits 10 units higher in z than the first.
                var f2 = ElementFactory.CreateUNJStraight(startPoint + ofset + new Vector3(0, 0, 10), endPoint + ofset + new Vector3(0, 0, 10), Matrix3.GetI(), newcolsection);
                // The plate is rotated by (0, 90, 0), raised to ofset.z, marked as non-shell, and
                // re-rendered at its own width and length. The lower-story branch builds its plate
                // the same way.
                var p = new SteelPlate(Edges[0], new Vector3(0, 90, 0)) { ZOfset = ofset.z };
                p.IsShellPlate = false;
                p.ReRenderThreadSafe(p.Width, p.Length, 0);
                frames = new Frame[] { f1, f2 };
                p1 = new SteelPlate[] { p };
                return frames;
            }
            else
            {
                int alpha;
                var dist = Vector3.BSTDistance(startPoint, endPoint, StepLength, horzdir, 0);
                var dist2 = Vector3.GetMultipleFromDistances(dist, ScaffHFrameMaxLength);
                // Rails come in pairs, so each array has 2 * (dist2 + 1) slots. Even slots hold
                // lower rails and odd slots upper rails, and the last pair is kept for the closing
                // rails; with dist2 0, only that closing pair is made.
                int num = dist2 + 1;

                var res = new Frame[num * 2];
                var rs = new SteelBeam[num * 2];
                var cs = new SteelBeamJoint[num * 2];
                for (alpha = 0; alpha < dist2; alpha++)
                {
                    int index = alpha * 2;

                    var i2 = startPoint + horzdir * ScaffHFrameMaxLength * alpha;
                    // div1 moves every piece after the first by 7 in world x, and each end is
                    // pulled back 7 in x, not along horzdir; dx is truncated to an int. Example:
                    // dist 450, maximum 200 and alpha 1 give dx 200, a start at i2 + (7, 0, 0),
                    // and an end 200 along the run minus 7 in x.
                    int div1 = alpha == 0 ? 0 : 7, dx = (int)Math.Min((dist - ScaffHFrameMaxLength * alpha), ScaffHFrameMaxLength);
                    rs[index] = ElementFactory.CreateUNJStraight(i2 + ofset + new Vector3(div1, 0, 0), i2 + horzdir * dx + ofset + new Vector3(-7, 0, 0), normal, newcolsection);
                    cs[index] = rs[index].Joints[1];
                    cs[index].HingeRemove(new Vector3(0, 0, -90));
                    res[index] = rs[index];
                    if (alpha > 0)
                    {
                        // cs[index - 2] is the previous lower rail's end joint, so lower rails
                        // chain only to lower rails. The upper rail below uses cs[index - 1] in
                        // the same way.
                        rs[index].SetStartJoint(cs[index - 2]);
                    }
                    // The upper rail repeats the lower one, shifted 10 in x and 10 in z.
                    rs[index + 1] = ElementFactory.CreateUNJStraight(i2 + ofset + new Vector3(div1 + 10, 0, 10), i2 + horzdir * dx + ofset + new Vector3(-7 + 10, 0, 10), normal, newcolsection);
                    cs[index + 1] = rs[index + 1].Joints[1];
                    cs[index + 1].HingeRemove(new Vector3(0, 0, -90));
                    res[index + 1] = rs[index + 1];
                    if (alpha > 0)
                    {
                        rs[index + 1].SetStartJoint(cs[index - 1]);
                    }
                }
                // The closing rails start at dk, at the end of the last loop piece.
                var dk = startPoint + horzdir * ScaffHFrameMaxLength * alpha;
                var p = new SteelPlate(Edges[0], new Vector3(0, 90, 0)) { ZOfset = ofset.z };
                p.IsShellPlate = false;
                p.ReRenderThreadSafe(p.Width, p.Length, 0);

                if (fixeddikmes)
                {
                    // With fixeddikmes, the closing rails stop one ScaffHFrameMaxLength short of
                    // endPoint. The endPoint parameter itself is overwritten, so the lines after
                    // this see the shortened point.
                    endPoint = endPoint - horzdir * ScaffHFrameMaxLength;
                }
                var f1 = ElementFactory.CreateUNJStraight(dk + ofset + new Vector3(0, 0, 0), endPoint + ofset + new Vector3(0, 0, 0), normal, newcolsection);
                var f2 = ElementFactory.CreateUNJStraight(dk + ofset + new Vector3(0, 0, 10), endPoint + ofset + new Vector3(0, 0, 10), normal, newcolsection);

                // Uses indices alpha * 2 - 2 and alpha * 2 - 1, so the closing rails are chained
                // only when the loop has produced at least one piece.
                if (alpha > 0)
                {
                    f1.SetStartJoint(cs[alpha * 2 - 2]);
                }
                // The closing pair goes into slots alpha * 2 and alpha * 2 + 1. Because alpha ends
                // equal to dist2, these are the array's last two indexes.
                res[alpha * 2] = f1;

                if (alpha > 0)
                {
                    f2.SetStartJoint(cs[alpha * 2 - 1]);
                }
                res[alpha * 2 + 1] = f2;
                frames = res;
                p1 = new SteelPlate[] { p };
                return frames;
            }


        }

        public float TekmelikYuksekliği
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float TekmelikKalınlığı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateSheetings()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }

        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IcontainShapes reference, not as a public member of ScaffoldsH_Eski.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ShapeBase[] Shapes.IcontainShapes.GetShapes()
        {
            return null;
        }

    }
}
