/*
 * Builds and rebuilds the members of a scaffold structure group: columns, rails, uprights, braces,
 * deck boards and wall ties, all held in the shared Structures collection. CreateScafoldH makes a
 * fresh collection and runs the first build. UpdateStructureGroupsInner later repeats that when
 * Structures is null; otherwise it runs createparts (CreateColumns, Createbase, Createyankorkuluk,
 * then bonds and restraints) and refreshes the wind load. Positions come from Nodepoints,
 * currentpoints and LevelSplit, indexed per story as j + i * Nodescount. Every member ID is a
 * parsed key string plus a node offset plus i * 1000, and later steps find earlier members by
 * these IDs, so the formulas must stay in step.
 */
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public abstract partial class iskelebase : StructureGroup, IcontainShapes,IScaffoldInfo
    {

        #region controls
        public override string MenuGroupType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gates for Createyankorkuluk and create_arkakorkuluk; the parameterless constructor turns
        /// both on. When IsCreateArkaKorkuluk is false, CreateWallFrames also gives its beam an
        /// instumentSectionSelector.
        /// </summary>
        public bool IsCreateArkaKorkuluk { get;set; }
        public bool IsCreateArkaKorkulukTruss { get; set; }
        public iskelebase()
        {
            IsCreateArkaKorkuluk = true;
            IsCreateArkaKorkulukTruss = true;
        }
        /// <summary>
        /// Builds at once: sets a tubular column selector, calls modifyfornewgrouptype, then
        /// CreateScafoldH on the edges. It does not set the two rail flags, so they keep their
        /// default false, and Createyankorkuluk returns without adding rails during this first
        /// build.
        /// </summary>
        public iskelebase(EdgeBase[] edges, iskeleelemanhizalama hizalama)
        {
            ColumnSectionSelector = new tubularSteelSectionSelector();
            modifyfornewgrouptype();
            CreateScafoldH(edges);
        }



        public double StepLength { get; set; }
        public SplitInfo LengthSplit { get; set; }
        public bool IsNonUniformDistance { get; set; }
        /// <summary>
        /// Number of stories every builder loops over. Story i spans LevelSplit[i] to LevelSplit[i
        /// + 1], so LevelSplit needs WorkingStoryCount + 1 entries. controlworkingstorycount raises
        /// zero or less to 1 before each rebuild.
        /// </summary>
        public int WorkingStoryCount { get; set; }
        public SplitInfo VerticalSplit { get; set; }

        /// <summary>
        /// ana dikmelerin profili
        /// </summary>
        public SectionSelector ColumnSectionSelector { get; set; }
        /// <summary>
        /// schody profili
        /// </summary>
        public SectionSelector StairSectionSelector { get; set; }



        /// <summary>
        /// denge kirişlerinin profili
        /// </summary>
        public SectionSelector WallBeamSectionSelector { get; set; }

        public SectionSelector BraceSectionSelector { get; set; }
        public SectionSelector ColumnDikmeSectionSelector { get; set; }
        public SectionSelector ArkaDikmeSectionSelector { get; set; }

        public SectionSelector SteelDeckmainFrameSectionSelector { get; set; }

        public SectionSelector SteelDeckTrussFrameSectionSelector { get; set; }
        public SectionSelector DiagonalSectionSelector { get; set; }

        /// <summary>
        /// Shared by the built members. When null, the builders fill it from MainEdges[0].Material,
        /// so MainEdges must hold at least one edge by then.
        /// </summary>
        public FrameSteelMaterial Material { get; set; }



        #endregion
        #region data
        public SteelColumn[] GetColumns()
        {
            return Structures.FindAll<SteelColumn>();
        }
        public SteelBeam[] GetBraces()
        {
            return Structures.FindAll<SteelBeam>(p => p.Type == SteelBeamType.BRACING);
        }


        //Walls mode
        public float B { get; set; }
        public float SheetingOfset { get; set; }
        public bool IsCreateStair { get; set; }
        public bool IsCreateBrace { get; set; }

        public float ColumnArkaDikmeOfset { get; set; }




        #endregion
        #region methodes
        /// <summary>
        /// Replaces Structures with a new StructureGroupBase owned by this group, which drops any
        /// members built before. It then runs CreatePoints, initialcreatecolumns, Createyankorkuluk
        /// and updatewindload in that order, so the wind value is written to the walls present at
        /// the end.
        /// </summary>
        public void CreateScafoldH(EdgeBase[] edges)
        {
            Structures = new StructureGroupBase(this);
            CreatePoints(edges);
            initialcreatecolumns();
            Createyankorkuluk();
            updatewindload();
        }




        /// <summary>
        /// Rebuild entry. With no Structures yet it does the full CreateScafoldH build on MainEdges
        /// and stops there. Otherwise it normalises WorkingStoryCount, rebuilds the parts, updates
        /// the wind load and runs CreateScalifor, in that order.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            // controlworkingstorycount loops until trycounter reaches 3, so the counter must start
            // from 0 on each update.
            trycounter = 0;


            try
            {
                if (Structures == null)
                {
                    CreateScafoldH(MainEdges);


                    return;
                }

                controlworkingstorycount();
                createparts();
                updatewindload();
                CreateScalifor();

            }
            catch (System.Exception hata)
            {
                // A TimeoutException is shown in a CheckWindow dialog with its message and 6000
                // passed to SetMessage, then swallowed. Any other exception is rethrown with
                // throw;, which keeps its original stack trace.
                if (hata is TimeoutException)
                {
                    CheckWindow DC = new CheckWindow(true);
                    DC.SetMessage(hata.Message, 6000);
                    DC.ShowDialog();
                }
                else throw;

            }


        }


        /// <summary>
        /// Raises a WorkingStoryCount of zero or less to 1 and reports it through
        /// DesignerObj.PropertyChanged. The pass that makes the change skips the increment through
        /// continue, and the loop ends once trycounter has been counted up to 3.
        /// </summary>
        private void controlworkingstorycount()
        {

            do
            {


                if (WorkingStoryCount <= 0)
                {
                    WorkingStoryCount = 1;
                    DesignerObj.PropertyChanged();
                    continue;
                }




                trycounter++;
            }
            while (trycounter < 3);
        }

        /// <summary>
        /// Columns and everything built from them come first, then Createbase and the side rails.
        /// Bonds and restraints run last because they look up column and wall beam IDs that
        /// CreateColumns assigns.
        /// </summary>
        private void createparts()
        {
            CreateColumns();
            Createbase();
            Createyankorkuluk();
            setframeelasticbağandrestraint();

        }
        #region loads

        public ScaffoldLoadType LoadType { get; set; }

        public float SteelPlateDeadLoad { get; set; }
        private void setloadsanddesign()
        {
        }


        public override void CreateFiniteElement()
        {

            base.CreateFiniteElement();

            setloadsanddesign();

        }



        #endregion
        /// <summary>
        /// When true, the top story's schody end the same way as lower stories: CloseScaffold,
        /// switched to RightOfColumn when the column is of type Column. Otherwise the top story
        /// ends on RightOfColumn.
        /// </summary>
        public bool Yondeğiştir { get; set; }
        /// <summary>
        /// Bottom-joint IDs that receive an RY restraint in setframeelasticbağandrestraint. They
        /// are read there with Contains, so the array must be non-null whenever a story has both
        /// columns and its wall beam.
        /// </summary>
        public int[] DisableWallRestraint { get; set; }
        /// <summary>
        /// For each level, ties the first two columns (IDs keycolumns + i*1000 + 1 and + 2) to the
        /// wall beam wallbeamkey + i*1000 + 1 through elastic bonds. A level where any of the
        /// three is missing is skipped.
        /// </summary>
        private void setframeelasticbağandrestraint()
        {
            // Stories are handled one by one. A continue on a missing column or beam leaves only
            // that story without bonds.
            for (int i = 0; i < WorkingStoryCount; i++)
            {
                // IDs follow the column formula in CreateColumns with j = 0 and j = 1. For story 2
                // that gives key + 2001 and key + 2002.
                var wall_1 = GetColumns().FindByID1(int.Parse(keycolumns) + i * 1000 + 1);
                var wall_2 = GetColumns().FindByID1(int.Parse(keycolumns) + i * 1000 + 2);
                if (wall_1 == null || wall_2 == null) continue;
                var wallbeam = Structures.FindAll<SteelBeam>().FindByID1(int.Parse(wallbeamkey) + i * 1000 + 1);

                if (wallbeam == null) continue; ;

                var baglanti1 = new elasticbond();
                var baglanti2 = new elasticbond();
                // centroj averages the four end points of both columns. center1 and center2 are
                // each column's mid-height point, and pp1 is halfway between them. d1 and d2 come
                // from Fonksiyonlar.DistanceToLine against the line through center1 and center2.
                var centroj = (wall_1.BottomJoint.JointPoint + wall_1.TopJoint.JointPoint + wall_2.BottomJoint.JointPoint + wall_2.TopJoint.JointPoint) / 4;
                var center1 = (wall_1.BottomJoint.JointPoint + wall_1.TopJoint.JointPoint) / 2;
                var center2 = (wall_2.BottomJoint.JointPoint + wall_2.TopJoint.JointPoint) / 2;
                var pp1 = (center1 + center2) / 2;
                var d1 = ZENTEZO.Graphics.Fonksiyonlar.DistanceToLine(pp1, center1, center2);
                var d2 = ZENTEZO.Graphics.Fonksiyonlar.DistanceToLine(centroj, center1, center2);
                // When d1 is at most d2, only the two bonds and the listed RY restraints are set.
                // The else branch adds further restraints regardless of the list.
                if (d1 <= d2)
                {
                    // Each bond holds one column and the shared wall beam, so a story gets two
                    // bonds. A column's bottom joint gets RY here only when its joint ID is in
                    // DisableWallRestraint.
                    baglanti1.Parts.Add(wall_1);
                    baglanti1.Parts.Add(wallbeam);
                    Structures.Add(baglanti1);
                    if (DisableWallRestraint.Contains(wall_1.BottomJoint.ID))
                    {
                        wall_1.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    }

                    baglanti2.Parts.Add(wall_2);
                    baglanti2.Parts.Add(wallbeam);
                    Structures.Add(baglanti2);
                    if (DisableWallRestraint.Contains(wall_2.BottomJoint.ID))
                    {
                        wall_2.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    }


                    continue;
                }
                else
                {


                    baglanti1.Parts.Add(wall_1);
                    baglanti1.Parts.Add(wallbeam);
                    Structures.Add(baglanti1);
                    if (DisableWallRestraint.Contains(wall_1.BottomJoint.ID))
                    {
                        wall_1.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    }

                    // In this branch wall_1's bottom joint receives an RY restraint whether or not
                    // it is listed.
                    wall_1.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    baglanti2.Parts.Add(wall_2);
                    baglanti2.Parts.Add(wallbeam);
                    Structures.Add(baglanti2);
                    if (DisableWallRestraint.Contains(wall_2.BottomJoint.ID))
                    {
                        wall_2.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    }

                    // The wall beam's end joint is restrained in RY and RRY. wall_2's bottom joint
                    // again receives RY regardless of DisableWallRestraint.
                    wallbeam.EndJoint.SetAttachment(new Restraint(RestraintConditions.RY | RestraintConditions.RRY));
                    wall_2.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RY));
                    continue;
                }



            }


            // disablecolumnrestraints holds column IDs. Each one found among the Column members
            // gets RX, RY and RRY on its bottom joint; IDs with no match are skipped, and a null
            // list skips the whole step.
            if (disablecolumnrestraints != null)
            {
                for (int i = 0; i < disablecolumnrestraints.Count; i++)
                {
                    var c_i = disablecolumnrestraints[i];
                    var col = Structures.FindAll<Column>().FindByID1(c_i);
                    if (col == null) continue;
                    col.BottomJoint.SetAttachment(new Restraint(RestraintConditions.RX | RestraintConditions.RY | RestraintConditions.RRY));
                }


            }
        }


        #endregion

        #region parts
        #region columns


        /// <summary>
        /// Builds the per-story members in one pass over stories i and nodes j: a Column at every
        /// node, a rear beam to the next node, schody at even nodes, diagonals at even nodes when
        /// DiagonalSectionSelector is set, and one wall beam per story at the last node. These go
        /// into local lists and are added to Structures together. Only then do the dependent
        /// builders run, because CreateColumns_dikmeler searches Structures for the schody made
        /// here.
        /// </summary>
        private void CreateColumns()
        {

            // Without a brace selector, IsCreateBrace is forced off; CreateBraces also returns
            // early in that case.
            if (BraceSectionSelector == null) IsCreateBrace = false;


            //defaults
            if (Material == null) { Material = MainEdges[0].Material; }
            // Defaults are filled before any member is created: Material from the first main edge
            // just above, and a new tubular selector when no column selector is set.
            if (ColumnSectionSelector == null) { ColumnSectionSelector = new tubularSteelSectionSelector(); }



            modifyfornewgrouptype();
            var columns = new List<Column>();
            var columnarkadikmeler = new List<SteelBeam>();
            var schody = new List<SteelBeam>();
            var stairbeam = new List<SteelBeam>();
            var kırışleri = new List<SteelBeam>();
            var yatayhkırışlar = new List<SteelBeam>();
            Column col = null;

            // Story i reads Nodepoints[i * Nodescount] through Nodepoints[i * Nodescount +
            // Nodescount - 1]. With Nodescount 4, node 2 of story 1 reads index 6.
            for (int i = 0; i < WorkingStoryCount; i++)
            {
                for (int j = 0; j < Nodescount; j++)
                {
                    // Column ID = key + j + i * 1000 + 1, so story 1, node 2 gives key + 1003. The
                    // 1000 band keeps stories apart while Nodescount is at most 999.
                    col = new Column(BattenArrangement.Columns_Battens) { ID = int.Parse(keycolumns) + j + i * 1000 + 1, ColumnSectionSelector = ColumnSectionSelector, Material = Material, ColumnHeigth = 4f };
                    // The column stands on the node's X and Y and spans from this story's
                    // elevation to the next one.
                    col.BottomJoint.JointPoint = new Vector3d(Nodepoints[j + i * Nodescount].X, Nodepoints[j + i * Nodescount].Y, LevelSplit[i].Elevation);
                    col.TopJoint.JointPoint = new Vector3d(Nodepoints[j + i * Nodescount].X, Nodepoints[j + i * Nodescount].Y, LevelSplit[i + 1].Elevation);
                    // Rear beams chain consecutive nodes. Below the last node, Start is node j + 1
                    // and EndPoint is node j. The last node runs Start at itself and EndPoint at
                    // node 0, closing the loop within the story.
                    if (j < Nodescount - 1)
                    {
                        columnarkadikmeler.Add(new SteelBeam() { ID = int.Parse(keycolumnarkadikme) + j + i * 1000 + 1, EndPoint = Nodepoints[j + i * Nodescount], Start = Nodepoints[j + 1 + i * Nodescount], Material = Material, SectionSelector = ArkaDikmeSectionSelector });
                    }
                    else
                    {
                        columnarkadikmeler.Add(new SteelBeam() { ID = int.Parse(keycolumnarkadikme) + j + i * 1000 + 1, Start = Nodepoints[j + i * Nodescount], EndPoint = Nodepoints[0 + i * Nodescount], Material = Material, SectionSelector = ArkaDikmeSectionSelector });
                    }

                    // StepLevelCuts needs one entry per story.
                    col.CreateStepParts(StepLevelCuts[i]);
                    columns.Add(col);

                    // schody exist only for even j and are numbered by j / 2, so in story 0 nodes
                    // 0, 2 and 4 give key + 1, + 2 and + 3. CreateColumns_dikmeler compares its
                    // own upright IDs against these.
                    if (j % 2 == 0)
                    {
                        // Below the top story, or on it when Yondeğiştir is set, the end joint
                        // uses CloseScaffold unless the column's type is Column, which switches it
                        // to RightOfColumn.
                        if (i < WorkingStoryCount - 1)
                        {
                            schody.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = int.Parse(keycolumndikme) + j / 2 + i * 1000 + 1, Start = LevelSplit[i].NodeIndex, StartJointMoveking = MovingType.RightOfColumn, EndPoint = LevelSplit[i + 1].NodeIndex, EndJointMovingType = MovingType.CloseScaffold, PreferJointMoving = Scaffolds.MovingType.RightOfColumn, SectionSelector = new tubularSteelSectionSelector() { } });

                            if (col.Type == ColumnType.Column)
                            {
                                schody.Last().EndJointMovingType = MovingType.RightOfColumn;
                            }

                        }
                        else if (Yondeğiştir)
                        {
                            schody.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = int.Parse(keycolumndikme) + j / 2 + i * 1000 + 1, Start = LevelSplit[i].NodeIndex, StartJointMoveking = MovingType.RightOfColumn, EndPoint = LevelSplit[i + 1].NodeIndex, EndJointMovingType = MovingType.CloseScaffold, PreferJointMoving = Scaffolds.MovingType.RightOfColumn, SectionSelector = new tubularSteelSectionSelector() { } });
                            if (col.Type == ColumnType.Column)
                            {
                                schody.Last().EndJointMovingType = MovingType.RightOfColumn;
                            }
                        }
                        else schody.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = int.Parse(keycolumndikme) + j / 2 + i * 1000 + 1, Start = LevelSplit[i].NodeIndex, StartJointMoveking = MovingType.RightOfColumn, EndPoint = LevelSplit[i + 1].NodeIndex, EndJointMovingType = MovingType.RightOfColumn, PreferJointMoving = Scaffolds.MovingType.RightOfColumn, SectionSelector = new tubularSteelSectionSelector() { } });

                        // Diagonals alternate sides by j / 2: j = 0 and 4 use StairLeftIndex, j =
                        // 2 and 6 use StairRightIndex. Each runs from story i to i + 1, so both
                        // arrays need WorkingStoryCount + 1 entries. IDs use a fixed 44000 base
                        // instead of a key string.
                        if (j / 2 % 2 == 0)
                        {
                            if (DiagonalSectionSelector != null)
                            {
                                // Each diagonal gets its own Clone() of DiagonalSectionSelector
                                // rather than the group's instance.
                                yatayhkırışlar.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = 44000 + j / 2 + i * 1000 + 1, Start = StairLeftIndex[i], StartJointMoveking = MovingType.OnBottomKorkuluk, EndPoint = StairLeftIndex[i + 1], EndJointMovingType = MovingType.OnBottomKorkuluk, PreferJointMoving = Scaffolds.MovingType.OnBottomKorkuluk, SectionSelector = DiagonalSectionSelector.Clone() as SectionSelector });

                                // When sa(i, j, Nodescount) returns true, the cloned selector is
                                // replaced by a new tubularSteelSectionSelector.
                                if (sa(i, j, Nodescount)) yatayhkırışlar.Last().SectionSelector = new tubularSteelSectionSelector() { };

                            }

                        }
                        else
                        {
                            if (DiagonalSectionSelector != null)
                            {
                                yatayhkırışlar.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = 44000 + j / 2 + i * 1000 + 1, Start = StairRightIndex[i], StartJointMoveking = MovingType.OnBottomKorkuluk, EndPoint = StairRightIndex[i + 1], EndJointMovingType = MovingType.OnBottomKorkuluk, PreferJointMoving = Scaffolds.MovingType.OnBottomKorkuluk, SectionSelector = DiagonalSectionSelector.Clone() as SectionSelector });
                                if (sa(i, j, Nodescount)) yatayhkırışlar.Last().SectionSelector = new tubularSteelSectionSelector() { };
                            }
                        }
                    }
                    // Everything past this continue runs only for the last node. The wall
                    // beam ID does not depend on j; setframeelasticbağandrestraint looks it up as
                    // wallbeamkey + i*1000 + 1.
                    if (j < Nodescount - 1) continue;
                    {
                        // Without WallBeamSectionSelector no wall beam is made, and
                        // setframeelasticbağandrestraint then skips every story. The beam itself
                        // gets a new tubular selector, not WallBeamSectionSelector.
                        if (WallBeamSectionSelector != null)
                        {
                            kırışleri.Add(new SteelBeam(BattenArrangement.Beams_3Battens) { ID = int.Parse(wallbeamkey) + i * 1000 + 1, Start = LevelSplit[i].NodeIndex, StartJointMoveking = MovingType.RightOfColumn, EndPoint = LevelSplit[i + 1].NodeIndex, EndJointMovingType = MovingType.RightOfColumn, PreferJointMoving = Scaffolds.MovingType.RightOfColumn, SectionSelector = new tubularSteelSectionSelector() { } });
                        }
                    }
                }
            }
            Structures.AddRange(columns);
            Structures.AddRange(columnarkadikmeler);
            Structures.AddRange(schody);
            Structures.AddRange(stairbeam);
            Structures.AddRange(kırışleri);
            Structures.AddRange(yatayhkırışlar);

            // These run after the AddRange calls above. CreateColumns_dikmeler reads the schody
            // back from Structures to choose its upright head types.
            CreateColumns_dikmeler();
            CreateWoods();
            CreateBraces();
            CreateSteelDeck();
            CreateSheets();

        }


        /// <summary>
        /// Adds one rail per node and story, from the story's LevelSplit node to the next node
        /// (node 0 after the last), with ID keyyankorkuluk + j + i * 1000 + 1 and
        /// ColumnSectionSelector. It returns at once when IsCreateArkaKorkuluk is false; otherwise
        /// it finishes by calling Create_filiorkuluk.
        /// </summary>
        private void Createyankorkuluk()
        {
            if (IsCreateArkaKorkuluk == false) return;
            //defaults
            if (Material == null) { Material = MainEdges[0].Material; }
            if (ColumnSectionSelector == null) { ColumnSectionSelector = new tubularSteelSectionSelector(); }

            modifyfornewgrouptype();
            var columns = new List<SteelBeam>();
            SteelBeam col = null;


            for (int i = 0; i < WorkingStoryCount; i++)
            {
                for (int j = 0; j < Nodescount; j++)
                {
                    if (j % 1 != 0) continue;
                    // Exact Vector3d equality: a node equal to the story's LevelSplit node adds no
                    // rail.
                    if (LevelSplit[i].NodeIndex == Nodepoints[j + i * Nodescount]) continue;
                    if (j == Nodescount - 1)
                    {
                        col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = LevelSplit[i].NodeIndex, EndPoint = Nodepoints[0 + i * Nodescount] };
                    }
                    else
                    {
                        col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = LevelSplit[i].NodeIndex, EndPoint = Nodepoints[j + 1 + i * Nodescount] };
                    }



                    columns.Add(col);

                }
            }

            Structures.AddRange(columns);
            Create_filiorkuluk();


        }

        private void create_önkorkuluk()
        {

        }


        public float ColumnDikmeOfsetBottom { get; set; }
        public float ColumnDikmeOfsetTop { get; set; }

        public float CaprazOfsetBottom { get; set; }
        public float CaprazOfsetTop { get; set; }


        public float TrussHeight { get; set; }
        public float TrussSideOfset { get; set; }
        public float TrussTopLevelOfset { get; set; }
        public float KorkuukUçkaçıklık { get; set; }
        public SplitInfo TrussSplit { get; set; }


        /// <summary>
        /// Builds rails the same way as Createyankorkuluk, with IDs from keyyankorkuluk, but is
        /// gated by IsCreateArkaKorkulukTruss. The start point depends on the truss height: rails
        /// start at the story's LevelSplit node when TrussSplit[0]'s node lies above it, otherwise
        /// at that node raised by ColumnDikmeOfsetTop. The method ends by calling
        /// create_schodkorkluk.
        /// </summary>
        private void create_arkakorkuluk()
        {
            if (IsCreateArkaKorkulukTruss == false) return;
            //defaults
            if (Material == null) { Material = MainEdges[0].Material; }
            if (ColumnSectionSelector == null) { ColumnSectionSelector = new tubularSteelSectionSelector(); }

            modifyfornewgrouptype();
            var columns = new List<SteelBeam>();
            SteelBeam col = null;


            for (int i = 0; i < WorkingStoryCount; i++)
            {
                for (int j = 0; j < Nodescount; j++)
                {
                    if (j % 1 != 0) continue;
                    if (LevelSplit[i].NodeIndex == Nodepoints[j + i * Nodescount]) continue;
                    var bot = LevelSplit[i].NodeIndex + new Vector3d(0, 0, ColumnDikmeOfsetTop);
                    // Only Z is compared, so equal heights count as not raised and use bot.
                    bool isAçılı = TrussSplit[0].NodeIndex.Z > LevelSplit[i].NodeIndex.Z;
                    if (j == Nodescount - 1)
                    {
                        if (isAçılı)
                        {
                            col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = LevelSplit[i].NodeIndex, EndPoint = Nodepoints[0 + i * Nodescount] };
                        }
                        else
                        {
                            col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = bot, EndPoint = Nodepoints[0 + i * Nodescount] };

                        }
                    }
                    else
                    {
                        if (isAçılı)
                        {
                            col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = LevelSplit[i].NodeIndex, EndPoint = Nodepoints[j + 1 + i * Nodescount] };
                        }
                        else
                        {
                            col = new SteelBeam() { ID = int.Parse(keyyankorkuluk) + j + i * 1000 + 1, Material = Material, SectionSelector = ColumnSectionSelector, Start = bot, EndPoint = Nodepoints[j + 1 + i * Nodescount] };

                        }
                    }
                    columns.Add(col);
                }
            }

            Structures.AddRange(columns);
            create_schodkorkluk();
        }

        private void Createmerdiven()
        {

        }


        private void createbasewood()
        {

        }

        /// <summary>
        /// Adds uprights offset by B along Y from each story's LevelSplit node, rear members
        /// between currentpoints of neighbouring stories, and, on the top story, a worktruss with
        /// short uprights hung from it. Nothing is built without ColumnDikmeSectionSelector. It
        /// must run after CreateColumns has added its schody, because each upright's head type
        /// depends on them.
        /// </summary>
        private void CreateColumns_dikmeler()
        {

            if (ColumnDikmeSectionSelector == null) return;
            //defaults
            if (Material == null) { Material = MainEdges[0].Material; }
            if (ColumnDikmeSectionSelector == null) { ColumnDikmeSectionSelector = new tubularSteelSectionSelector(); }
            if (ArkaDikmeSectionSelector == null) { ArkaDikmeSectionSelector = new tubularSteelSectionSelector(); }

            modifyfornewgrouptype();
            var columns = new List<SteelBeam>();
            SteelBeam col = null;

            // Snapshot of every SteelBeam already in Structures with ID below keycolumndikme +
            // 1000, which covers the story-0 schody. It is taken once before the loop, so uprights
            // added here never appear in it.
            var kdcolss = Structures.FindAll<SteelBeam>(p => p.ID < int.Parse(keycolumndikme) + 1000);

            for (int i = 0; i < WorkingStoryCount; i++)
            {
                #region  dikmeler 
                for (int j = 0; j < Nodescount; j++)
                {
                    if (j % 1 != 0) continue;
                    if (LevelSplit[i].NodeIndex == Nodepoints[j + i * Nodescount]) continue;
                    // Both ends sit at the LevelSplit node moved B along Y, raised by
                    // ColumnDikmeOfsetBottom and ColumnDikmeOfsetTop respectively.
                    var bot = LevelSplit[i].NodeIndex + new Vector3d(0, B, ColumnDikmeOfsetBottom);
                    var top = LevelSplit[i].NodeIndex + new Vector3d(0, B, ColumnDikmeOfsetTop);
                    col = new SteelBeam(backstatus: true ? BattenArrangement.Beams_3Battens : BattenArrangement.Beams_WithOutBattens, 0.15f) { Material = Material, SectionSelector = ColumnDikmeSectionSelector };
                    col.ID = int.Parse(keycolumndikme) + j + i * 1000 + 1;
                    col.Start = bot;
                    col.EndPoint = top;
                    bool prevstep = false, nextstep = false;
                    // prevstep when some beam in kdcolss has this upright's ID; nextstep when one
                    // has the ID one lower. In story 0, upright j = 2 gets key + 3, the ID of node
                    // 4's schody (4 / 2 + 1), so it is prevstep. Upright j = 3 (key + 4) is
                    // nextstep unless node 6's schody exists.
                    if (kdcolss.Any(p => p.ID == col.ID))
                    {
                        prevstep = true;
                    }
                    else if (kdcolss.Any(p => p.ID == col.ID - 1))
                    {
                        nextstep = true;
                    }
                    // Only interior nodes use the curve head types C, D or E; the first and last
                    // nodes take RightOfColumn.
                    if (j > 0 && j < Nodescount - 1)
                    {
                        if (prevstep)
                        {

                            col.StartJointMoveking = Scaffolds.MovingType.ScaffoldHeadC_to_curve;
                            col.EndJointMovingType = Scaffolds.MovingType.ScaffoldHeadC_to_curve;
                            col.PreferJointMoving = Scaffolds.MovingType.ScaffoldHeadC_to_curve;
                        }
                        else if (nextstep)
                        {

                            col.StartJointMoveking = Scaffolds.MovingType.ScaffoldHeadD_to_curve;
                            col.EndJointMovingType = Scaffolds.MovingType.ScaffoldHeadD_to_curve;
                            col.PreferJointMoving = Scaffolds.MovingType.ScaffoldHeadD_to_curve;
                        }
                        else
                        {

                            col.StartJointMoveking = Scaffolds.MovingType.ScaffoldHeadE_to_curve;
                            col.EndJointMovingType = Scaffolds.MovingType.ScaffoldHeadE_to_curve;
                            col.PreferJointMoving = Scaffolds.MovingType.ScaffoldHeadE_to_curve;
                        }
                    }
                    else
                    {
                        col.StartJointMoveking = Scaffolds.MovingType.RightOfColumn;
                        col.EndJointMovingType = Scaffolds.MovingType.RightOfColumn;
                        col.PreferJointMoving = Scaffolds.MovingType.RightOfColumn;
                    }

                    columns.Add(col);
                    // On the top story each node also gets an upright from the LevelSplit node up
                    // to top. Its ID key + j + i * 1000 + 1001 equals the regular formula for
                    // story i + 1; for i = 2, j = 0 that is key + 3001.
                    if (i == WorkingStoryCount - 1)
                    {
                        if (j == Nodescount - 1)
                        {
                            col = new SteelBeam(backstatus: true ? BattenArrangement.Beams_3Battens : BattenArrangement.Beams_WithOutBattens, 0.15f) { Material = Material, SectionSelector = ColumnDikmeSectionSelector };
                        }
                        else
                        {
                            col = new SteelBeam(backstatus: true ? BattenArrangement.Beams_3Battens : BattenArrangement.Beams_WithOutBattens, 0.15f) { Material = Material, SectionSelector = ColumnDikmeSectionSelector };
                        }
                        col.ID = int.Parse(keycolumndikme) + j + i * 1000 + 1001;
                        col.Start = LevelSplit[i].NodeIndex;
                        col.EndPoint = top;
                        columns.Add(col);

                    }

                    #region arkadikmeler

                    if (j % 1 != 0) continue;
                    // Rear members also read currentpoints one story up, since index j + i *
                    // Nodescount + Nodescount is the same node in story i + 1. Even j adds one in
                    // the +2000 band running upward; odd j adds one in the +3000 band running
                    // downward.
                    if (j % 2 == 0)
                    {
                        if (j == Nodescount - 1) continue;
                        // Exact float equality of X with TrussSplit[0]'s node decides whether a
                        // rear member is made at this node.
                        if (TrussSplit[0].NodeIndex.X == currentpoints[j + i * Nodescount].X)
                        {
                            col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 2000, Material = Material, SectionSelector = ArkaDikmeSectionSelector };
                            col.Start = currentpoints[j + i * Nodescount];
                            col.EndPoint = currentpoints[j + i * Nodescount + Nodescount];
                            columns.Add(col);
                        }
                    }
                    else
                    {
                        if (j == Nodescount - 1) continue;
                        if (TrussSplit[0].NodeIndex.X == currentpoints[j + i * Nodescount].X)
                        {
                            col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 3000, Material = Material, SectionSelector = ArkaDikmeSectionSelector };
                            col.Start = currentpoints[j + i * Nodescount + Nodescount];
                            col.EndPoint = currentpoints[j + i * Nodescount];
                            columns.Add(col);
                        }
                    }
                    // Below the top story, a +1000 member runs from node j one story up to node j
                    // + 1 in this story, preferring RightOfColumn moving.
                    if (i != WorkingStoryCount - 1)
                    {
                        if (j == Nodescount - 1) continue;

                        if (TrussSplit[0].NodeIndex.X == currentpoints[j + i * Nodescount].X)
                        {
                            col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 1000, Material = Material, SectionSelector = ArkaDikmeSectionSelector };
                            col.Start = currentpoints[j + i * Nodescount + Nodescount];
                            col.EndPoint = currentpoints[j + i * Nodescount + 1];
                            col.PreferJointMoving = Scaffolds.MovingType.RightOfColumn;
                            columns.Add(col);
                        }
                    }
                    // From the second story on, a +2000 member runs from node j here to node j + 1
                    // one story down.
                    if (i > 0)
                    {
                        if (j == Nodescount - 1) continue;
                        if (TrussSplit[0].NodeIndex.X == currentpoints[j + i * Nodescount].X)
                        {
                            var ind1 = j;

                            col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 2000, Material = Material, SectionSelector = ArkaDikmeSectionSelector };
                            col.Start = currentpoints[ind1 + i * Nodescount];
                            col.EndPoint = currentpoints[ind1 + (i - 1) * Nodescount + 1];
                            columns.Add(col);
                        }
                    }

                    #endregion

                }
                #endregion
                if (i == WorkingStoryCount - 1)
                {
                    #region topdikmeler


                    // The truss spans this story's LevelSplit node to the next one, both lowered
                    // by 0.012 along Z, with zero start column offset.
                    var top1 = LevelSplit[i + 1].NodeIndex + new Vector3d(0, 0, -0.012f);
                    var bot2 = LevelSplit[i].NodeIndex + new Vector3d(0, 0, -0.012f);
                    var truss = new worktruss() { SectionSelector = ArkaDikmeSectionSelector, Material = Material, StartColumnOfset = 0 };
                    truss.StartPoint = bot2;
                    truss.EndPoint = top1;
                    Structures.Add(truss);

                    for (int j = 0; j < Nodescount; j++)
                    {
                        // Only even nodes strictly between the first and last qualify; with
                        // Nodescount 7 that is j = 2 and 4.
                        if (j == 0 || j == Nodescount - 1) continue;
                        if (j % 2 != 0) continue;
                        {
                            if (i == WorkingStoryCount - 1)
                            {
                                col = new SteelBeam(backstatus: true ? BattenArrangement.Beams_3Battens : BattenArrangement.Beams_WithOutBattens, 0.15f) { Material = Material, SectionSelector = ColumnDikmeSectionSelector };
                                col.ID = int.Parse(keycolumndikme) + j + i * 1000 + 1002;
                                // Only the start is placed, ColumnDikmeOfsetTop above the node.
                                // The end joint is tied to the truss through AttachedTo and
                                // ScaffoldHead_to_truss, and no EndPoint is set here. IDs use the
                                // +1002 band.
                                col.Start = currentpoints[j + i * Nodescount] + new Vector3d(0, 0, ColumnDikmeOfsetTop);
                                col.EndJointMovingType = Scaffolds.MovingType.ScaffoldHead_to_truss;
                                col.PreferJointMoving = Scaffolds.MovingType.ScaffoldHead_to_truss;
                                col.Joints[1].AttachedTo = truss;

                                columns.Add(col);
                            }
                        }
                    }

                    #endregion
                }
            }
            Structures.AddRange(columns);
        }

        public float WallFramelength { get; set; }
        /// <summary>
        /// Creates one wall beam along a column pair, adds it to Structures and returns it. Working
        /// points are unit vectors along the column scaled by ColumnBraceSectionOfset, then
        /// rescaled by Fonksiyonlar.DistanceToPlane and added to the bottom and top joints.
        /// Scaffold columns use ScaffoldPoints with twice those offsets instead. The method can
        /// move the top joints of the columns it uses, and it attaches matching postop top joints
        /// to the new beam.
        /// </summary>
        private SteelBeam CreateWallFrames(Column maincolumn, Vector3d walldir)
        {

            var closedColumn = maincolumn.ClosedColumn;
            var ccolomn = maincolumn;
            var cpcolomn = closedColumn;
            var usescoupling = false;
            // For scaffold columns, ccolomn becomes the closed column when one exists, and
            // cpcolomn is maincolumn in both outcomes of its ternary. usescoupling switches the
            // end points to ScaffoldPoints further down.
            if (maincolumn.IsScaffold)
            {
                ccolomn = (closedColumn == null ? maincolumn : closedColumn);
                cpcolomn = (closedColumn == null ? maincolumn : maincolumn);//tolerance için geçici
                usescoupling = true;
            }
            //left elements
            #region wallframes\
            if (walldir == default(Vector3d))
            {
                // A default walldir points from the main column's bottom to the closed column's
                // bottom, so this path needs a non-null ClosedColumn.
                walldir = (closedColumn.BottomJoint.JointPoint - maincolumn.BottomJoint.JointPoint).normalised();
            }
            Vector3d bcloumnworkingpoint, bworkingpoint, ccolumnworkingpoint, workingpoint;

            // ColumnBraceSectionOfset is a member, not a local. It is set when either column has a
            // brace arrangement and otherwise keeps whatever value an earlier call or setter left.
            if (ccolomn.Columns_Battens == ColumnArrangement.ColumnBrace || ccolomn.Columns_Battens == ColumnArrangement.ColumnLBrace)
            {
                ColumnBraceSectionOfset = 0.04126f;
            }
            if (cpcolomn.Columns_Battens == ColumnArrangement.ColumnBrace || cpcolomn.Columns_Battens == ColumnArrangement.ColumnLBrace)
            {
                ColumnBraceSectionOfset = 0.04126f;
            }


            // Points from bottom to top of ccolomn with length ColumnBraceSectionOfset; for a
            // vertical column and 0.04126 this is (0, 0, 0.04126).
            if (ccolomn.BottomJoint.Attachments.Any(p => p is ColumnAttach))
            {
                //altada attachmanlar var uc  
                bcloumnworkingpoint = (ccolomn.EndPoint - ccolomn.Start).normalised() * ColumnBraceSectionOfset;
            }
            else
            {
                //aldatattachman yo
                bcloumnworkingpoint = (ccolomn.EndPoint - ccolomn.Start).normalised() * ColumnBraceSectionOfset;
            }

            // Keeps that direction, but the length becomes Fonksiyonlar.DistanceToPlane of the two
            // column starts, walldir and ColumnWyDistance + ColumnOfset.
            if (cpcolomn.BottomJoint.Attachments.Any(p => p is ColumnAttach))
            {
                ///attachmanlar var
                bworkingpoint = bcloumnworkingpoint.normalised() * (Fonksiyonlar.DistanceToPlane(ccolomn.Start, cpcolomn.Start, walldir, ColumnWyDistance + ColumnOfset));
            }
            else
            {
                //atacatns yo
                bworkingpoint = bcloumnworkingpoint.normalised() * Fonksiyonlar.DistanceToPlane(ccolomn.Start, cpcolomn.Start, walldir, ColumnWyDistance + ColumnOfset);
            }

            // The top working point mirrors the bottom one, pointing from top toward the base.
            if (ccolomn.TopJoint.Attachments.Any(p => p is ColumnAttach))
            {
                //üstte atachmanlar var
                ccolumnworkingpoint = (ccolomn.Start - ccolomn.EndPoint).normalised() * ColumnBraceSectionOfset;
            }
            else
            {
                ///attachmanlar yo

                ccolumnworkingpoint = (ccolomn.Start - ccolomn.EndPoint).normalised() * ColumnBraceSectionOfset;
            }
            if (cpcolomn.TopJoint.Attachments.Any(p => p is ColumnAttach))
            {
                //uatta tachmanlar var
                workingpoint = (ccolumnworkingpoint.normalised()) * (Fonksiyonlar.DistanceToPlane(ccolomn.EndPoint, cpcolomn.EndPoint, walldir, ColumnWyDistance + ColumnOfset));

            }
            else
            {
                //attachmanlar yok
                workingpoint = (ccolumnworkingpoint.normalised()) * (Fonksiyonlar.DistanceToPlane(ccolomn.EndPoint, cpcolomn.EndPoint, walldir, ColumnWyDistance + ColumnOfset));

            }
            // Postops keyed by each column's ID are looked up before the beam exists. Later their
            // top joints attach to it, and missing ones are skipped.
            var postop = ccolomn.Structures.FindByKey<Postops>(ccolomn.ID);
            var postop1 = cpcolomn.Structures.FindByKey<Postops>(cpcolomn.ID);
            // An upper scaffold raises the top joints by 0.35 along Z before the beam reads them,
            // which changes the columns passed in.
            if (cpcolomn.isupperscaffold)
            {
                ccolomn.TopJoint.JointPoint += new Vector3d(0, 0, 0.35);
                cpcolomn.TopJoint.JointPoint += new Vector3d(0, 0, 0.35);
            }

            var wallbeam = new SteelBeam() { SheetingOfset = SheetingOfset };

            // The ID is keycolumndikme + the column's full ID + 1, not a story band.
            wallbeam.ID = int.Parse(ZENTEZO.Structures.StructureGroups.Scaffolds.iskelebase.keycolumndikme) + ccolomn.ID + 1;
            wallbeam.Structures.Add(ccolomn);
            wallbeam.Structures.Add(cpcolomn);
            wallbeam.StartJointMoveking = MovingType.RightOfColumn;
            wallbeam.EndJointMovingType = MovingType.RightOfColumn;
            wallbeam.SectionSelector = WallFrameProfile;
            // GroupLength is written on the WallFrameProfile object itself, because
            // SectionSelector is a reference type, so every holder of that selector sees
            // WallFramelength.
            wallbeam.SectionSelector.GroupLength = WallFramelength;

            wallbeam.BattensArrangement = BattenArrangement.Beams_3Battens;
            wallbeam.Tolerance = 1E-3;
            wallbeam.Start = ccolomn.BottomJoint.JointPoint + bworkingpoint;
            wallbeam.EndPoint = ccolomn.TopJoint.JointPoint + workingpoint;
            // With coupling, start and end come from ScaffoldPoints[0] and [1] plus twice the
            // offsets. A start below Z = 0 is lifted to Z = 0.1; for example, Z −0.25 gains 0.35.
            if (usescoupling)
            {
                wallbeam.Start = ccolomn.ScaffoldPoints[0] + bworkingpoint * 2;
                if (wallbeam.Start.Z < 0)
                {
                    wallbeam.Start += new Vector3d(0, 0, 0 - wallbeam.Start.Z + 0.1);
                }
                wallbeam.EndPoint = ccolomn.ScaffoldPoints[1] + workingpoint * 2;
            }
            if (postop != null)
                postop.TopJoint.AttachedTo = wallbeam;
            if (postop1 != null)
                postop1.TopJoint.AttachedTo = wallbeam;

            // When IsCreateArkaKorkuluk is false, the beam keeps its geometry but gets an
            // instumentSectionSelector in place of WallFrameProfile.
            if (!IsCreateArkaKorkuluk)
                wallbeam.SectionSelector = new instumentSectionSelector();
            Structures.Add(wallbeam);
            return wallbeam;
            #endregion
        }


        #region loads

        //combinations
        public float Cf_dik { get; set; }
        public float Cf_paralel { get; set; }
        public float Cs { get; set; }

        #region load_windload


        /// <summary>
        /// Wind value written by updatewindload to WindLoadCe on every Wall.
        /// </summary>
        public float qi { get; set; }


        /// <summary>
        /// Computes qi from Location.Ce and Location.Cpe with Iw fixed at 1: the
        /// NScaffold_EN_1991_1_1 load type gives 0.5 * Ce * Cpe, any other type 0.613 * Ce * Cpe.
        /// For Ce = 2 and Cpe = 0.8 that is 0.8 or 0.9808. It then overwrites every Wall in
        /// Structures, so it must run after the members are rebuilt.
        /// </summary>
        private void updatewindload()
        {
            var Ce = Location.Ce;
            var Cpe = Location.Cpe;
            var Iw = 1;

            if (LoadType == ScaffoldLoadType.NScaffold_EN_1991_1_1)
            {
                qi = (Ce * Cpe * Iw * 0.5f);
            }
            else
            {
                qi = (0.613f * Ce * Cpe * Iw);

            }
            foreach (Wall w in Structures.FindAll<Wall>())
            {
                ((Wall)w).WindLoadCe.LoadValue = qi;
            }
        }

        #endregion

        #endregion
        #endregion
        /// <summary>
        /// Node filter for CreateBraces: a positive value keeps only nodes whose index is a
        /// multiple of it; zero or less keeps all nodes.
        /// </summary>
        public int BraceStep { get; set; }
        public bool IsCreateOnKorkuluk { get; set; }
        public bool IsCreateSingleBrace { get; set; }
        public float BraceEndOfset { get; set; }

        /// <summary>
        /// Adds diagonals per story and node from LevelSplit points with DiagonalSectionSelector,
        /// in the +3000 band of keycolumndikme. When IsCreateSingleBrace is true it also adds a
        /// second diagonal in the +5000 band. It returns when BraceSectionSelector is null; the
        /// last node and IsCreateBrace false add nothing.
        /// </summary>
        private void CreateBraces()
        {

            if (BraceSectionSelector == null) return;
            //defaults
            if (Material == null) { Material = MainEdges[0].Material; }
            if (ColumnSectionSelector == null) { BraceSectionSelector = new tubularSteelSectionSelector(); }

            modifyfornewgrouptype();
            var columns = new List<SteelBeam>();


            for (int i = 0; i < WorkingStoryCount; i++)
            {
                for (int j = 0; j < Nodescount; j++)
                {
                    // With BraceStep 2 and Nodescount 6, nodes 0, 2 and 4 pass; node 5 is the last
                    // node and is dropped anyway.
                    if (BraceStep > 0 && j % BraceStep != 0) continue;
                    if (j == Nodescount - 1 || IsCreateBrace == false) continue;
                    SteelBeam col = null;

                    // yeni1 is this story's level node raised by CaprazOfsetBottom. @out is that
                    // node moved B along Y and raised by CaprazOfsetTop. yeni4 is the next level
                    // node raised by CaprazOfsetTop, so LevelSplit[i + 1] must exist.
                    var yeni1 = LevelSplit[i].NodeIndex + new Vector3d(0, 0, CaprazOfsetBottom);
                    var @out = LevelSplit[i].NodeIndex + new Vector3d(0, B, CaprazOfsetTop);
                    var yeni4 = LevelSplit[i + 1].NodeIndex + new Vector3d(0, 0, CaprazOfsetTop);
                    // Like @out, from adds B to the Y of the upper point and keeps its X and Z.
                    var from = yeni4 + new Vector3d(0, B, 0);
                    col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 3000, Material = Material, SectionSelector = DiagonalSectionSelector };
                    col.Start = yeni1;
                    col.EndPoint = @out;
                    columns.Add(col);
                    // When IsCreateSingleBrace is false, this continue skips the second diagonal.
                    if (IsCreateSingleBrace == false) continue;



                    col = new SteelBeam() { ID = int.Parse(keycolumndikme) + j + i * 1000 + 5000, Material = Material, SectionSelector = DiagonalSectionSelector };
                    col.Start = yeni4;
                    col.EndPoint = from;
                    columns.Add(col);
                }


            }
            Structures.AddRange(columns);
        }

        public int SteelDeckVerticalCount { get; set; }

        public ScaffoldSurfaceType SurfaceType { get; set; }

        public bool IsCreateWoodKalas { get; set; }

        /// <summary>
        /// Runs the base surface build with SteelDeckVerticalCount, then adds every SteelDeckmain
        /// entry to this group as Data. Nothing happens without BraceSectionSelector.
        /// </summary>
        private void CreateSurface()
        {
            if (BraceSectionSelector == null) return;

            base.CreateSurface(SteelDeckVerticalCount);
            AddRange(SteelDeckmain.Select(p => p as Data));
        }

        /// <summary>
        /// Builds one board: a Frame from p1 to p2 with SteelDeckmainFrameSectionSelector, and an
        /// ahşapkalaplate on it with both joints attached to that frame, returned as [frame,
        /// plate]. p3 sets the direction the frame joints move toward; p3 and p4 also go to the
        /// plate.
        /// </summary>
        private Frame[] createahşapkalas(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, bool createfirst)
        {

            var row = new List<Frame>();
            var mainsectionselector = SteelDeckmainFrameSectionSelector;
            var sheeting = SheetSelector;

            var kalas1 = new Frame(null);



            var currentsection = mainsectionselector;
            // The profile is looked up for the selector's GroupLength and stored directly on the
            // frame section.
            var profile = currentsection.GetProfile(mainsectionselector.GroupLength);

            kalas1.ID = int.Parse(ahşapkalaskey) + 1;
            kalas1.Start = p1;
            kalas1.EndPoint = p2;
            kalas1.SectionSelector = currentsection;

            kalas1.FrameSection.profileClass = profile;
            kalas1.Joints[0].Type = SteelBeamType.MESH;
            kalas1.Joints[1].Type = SteelBeamType.MESH;
            kalas1.BattensArrangement = BattenArrangement.Beams_WithCustomCenterBatten;
            kalas1.BattensType = profileclassSideType.top;

            // These Custom entries are overwritten under the same attributes key a few lines down
            // by moving aimed along p1 → p3.
            kalas1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);

            kalas1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);



            var targetdir = (p3 - p1).normalised();
            kalas1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(targetdir, 0, null, 0);
            kalas1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(targetdir, 0, null, 0);
            var d = p2 - p1;
            d.Normalize();
            // The plate width is the section width minus the column selector width, and the plate
            // is shifted half of that along p1 → p2 and raised 0.05. A 0.30 section with a 0.048
            // column gives width 0.252 and a 0.126 shift. The plate ID adds the kenarıskelekalası
            // value to key + 1.
            var width = (float)kalas1.SectionType.Width - ColumnSectionSelector.Width;
            var plate1 = new ahşapkalaplate(p1 + (d * width / 2) + new Vector3d(0, 0, 0.05), p2 + (d * width / 2) + new Vector3d(0, 0, 0.05), width, 0.05f, p3, p4, width)
            {
                plateMaterial = new concretematerial(),
                ID = int.Parse(ahşapkalaskey) + 1 + (int)pointkey.kenarıskelekalası,
                SheetSelector = sheeting

            };
            plate1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);
            plate1.Joints[0].AttachedTo = kalas1;
            plate1.PointSelection = pointselection.p1p2p3p4;
            plate1.CreaterFirst = createfirst;
            // With createfirst, the plate's second joint also moves OnWySheeting. Otherwise the
            // plate is typed BeamSheeting and that joint keeps its default moving; CreaterFirst
            // records the flag either way.
            if (createfirst)
                plate1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);
            else plate1.Type = SlabType.BeamSheeting;
            plate1.Joints[1].AttachedTo = kalas1;
            row.Add(kalas1);
            row.Add(plate1);



            return row.ToArray();
        }
        /// <summary>
        /// Steel board: frame and steelmaterial plate built as in createahşapkalas, plus a short
        /// vertical brace at the plate edge. When dikmeframe is given, it also adds a truss member
        /// to that upright and a bracing frame between them. The returned row holds the frame, the
        /// brace and, with dikmeframe, the truss and bracing frame. The plate comes back only
        /// through plates; the brace also comes back through kalasaraçubuklar. Only the truss and
        /// its SplitInfo are added to Structures here.
        /// </summary>
        private Frame[] createçelikkalas(Frame dikmeframe, Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, out celikiskelekalası[] plates, out Frame[] kalasaraçubuklar, bool createfirst)
        {

            var row = new List<Frame>();
            var plateroww = new List<celikiskelekalası>();
            var bracerows = new List<Frame>();
            var mainsectionselector = SteelDeckmainFrameSectionSelector;
            var braceframse = SteelDeckTrussFrameSectionSelector;
            var sheeting = SheetSelector;

            var kalas1 = new Frame(null);



            var currentsection = mainsectionselector;
            var profile = currentsection.GetProfile(mainsectionselector.GroupLength);

            kalas1.ID = int.Parse(steeldeckframeskey) + 1;
            kalas1.Start = p1;
            kalas1.EndPoint = p2;
            kalas1.SectionSelector = currentsection;

            kalas1.FrameSection.profileClass = profile;
            kalas1.Joints[0].Type = SteelBeamType.MESH;
            kalas1.Joints[1].Type = SteelBeamType.MESH;
            kalas1.BattensArrangement = BattenArrangement.Beams_WithCustomCenterBatten;
            kalas1.BattensType = profileclassSideType.top;

            kalas1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);

            kalas1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);



            var targetdir = (p3 - p1).normalised();
            kalas1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(targetdir, 0, null, 0);
            kalas1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(targetdir, 0, null, 0);

            var d = p2 - p1;
            d.Normalize();
            var width = (float)kalas1.SectionType.Width - ColumnSectionSelector.Width;
            var plate1 = new celikiskelekalası(p1 + (d * width / 2) + new Vector3d(0, 0, 0.05), p2 + (d * width / 2) + new Vector3d(0, 0, 0.05), width, 0.05f, p3, p4, width)
            {
                plateMaterial = new steelmaterial(),
                ID = int.Parse(steeldeckframeskey) + 1 + (int)pointkey.kenarıskelekalası,
                SheetSelector = sheeting

            };
            plate1.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);
            plate1.PointSelection = pointselection.p1p2p3p4;
            plate1.Joints[0].AttachedTo = kalas1;
            plate1.CreaterFirst = createfirst;

            if (createfirst)
                plate1.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);
            else plate1.Type = SlabType.BeamSheeting;

            plate1.Joints[1].AttachedTo = kalas1;
            row.Add(kalas1);
            plateroww.Add(plate1);



            #region kalasaraçubuklar


            // The truss selector's profile for −1 must be a profileclass_singleword; otherwise bfs
            // is null and reading W fails. W is later halved for the bracing joint distance.
            var bfs = braceframse.GetProfile(-1) as profileclass_singleword;
            var bfw = bfs.W;
            var braces = new Frame(null);
            var currentbrace = braceframse;
            // A negative GroupLength is clamped to 0 before the profile lookup.
            var braceprofile = currentbrace.GetProfile((currentbrace.GroupLength < 0 ? 0 : currentbrace.GroupLength));

            braces.ID = int.Parse(steeldeckframeskey) + 1001;
            // The brace stands 0.11 tall at the plate's second perimeter point, moved 0.05 back
            // along X.
            braces.Start = plate1.Perimeter[1] - new Vector3d(0.05, 0, 0);
            braces.EndPoint = plate1.Perimeter[1] - new Vector3d(0.05, 0, 0) + new Vector3d(0, 0, 0.11);
            braces.SectionSelector = currentbrace;

            braces.FrameSection.profileClass = braceprofile;
            braces.Joints[0].Type = SteelBeamType.MESH;
            braces.Joints[1].Type = SteelBeamType.MESH;
            braces.BattensArrangement = BattenArrangement.Beams_WithOutBattens;
            braces.BattensType = profileclassSideType.bottom;
            braces.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);

            braces.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.Custom);

            braces.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.TangetLinetoTargetPointLine);
            braces.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.TangetLinetoTargetPointLine);

            if (sa != null)
            {
                // When sa is non-null, the TangetLine moving set just above is replaced by
                // OnWySheeting, and both brace joints attach to plate1's second joint.
                braces.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);

                braces.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);


                braces.Joints[0].AttachedTo = plate1.Joints[1];


                braces.Joints[1].AttachedTo = plate1.Joints[1];

            }

            row.Add(braces);
            bracerows.Add(braces);
            if (dikmeframe != null)
            {
                // s2 is the brace top with Y moved to the upright's mid Y. The upright joint
                // nearest to it becomes the truss start.
                var s2 = new Vector3d(braces.Joints[1].JointPoint.X, (dikmeframe.Start.Y + dikmeframe.EndPoint.Y) / 2, braces.Joints[1].JointPoint.Z);
                var trussfarmestart = Fonksiyonlar.FindNearPoint(dikmeframe.Joints.Select(p => p.JointPoint).ToArray(), s2);

                // The truss constructor also hands back braceframe through its out parameter. Both
                // get their own clone of the truss selector, but braceframe's is set back to the
                // shared braceframse below.
                var trussframe = new celiiskelekalasiaracubugu(braces.Joints[1].JointPoint, trussfarmestart, dikmeframe, plate1, out Frame braceframe)
                {
                    ID = int.Parse(steeldeckframeskey) + 2001,
                    Material = dikmeframe.Material,
                    BattensType = profileclassSideType.front,
                    BattensArrangement = BattenArrangement.Beams_3Battens,
                    FrameUserOption = BraceFrameExtensionType.higher
                }; ;
                trussframe.SectionSelector = braceframse.Clone() as ZENTEZO.Structures.FrameSections.SectionSelector;

                braceframe.SectionSelector = braceframse.Clone() as ZENTEZO.Structures.FrameSections.SectionSelector;

                #region kalasaraçfrisi
                braceframe.ID = int.Parse(steeldeckframeskey) + 3001;
                // braceframe starts at the brace bottom nudged −0.002 in Y and 0.05 up, and ends
                // midway between the brace top and the truss end. Its end joint attaches to the
                // truss end at bfw / 2, moving toward its start; its start attaches to the
                // upright's second joint.
                braceframe.Start = braces.Start;
                braceframe.Start += new Vector3d(0, -0.002, 0.05f);



                braceframe.EndPoint = (braces.EndPoint + trussframe.EndPoint) / 2;
                braceframe.BattensType = profileclassSideType.front;
                braceframe.SectionSelector = braceframse;
                braceframe.BattensArrangement = BattenArrangement.Beams_WithOutBattens;

                if (trussframe.FrameUserOption == BraceFrameExtensionType.lower)
                {
                    braceframe.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(trussframe.Joints[1]) { DistanceFromOnSheeting = bfw / 2, UseWy = false, UseCustomMoving = true, TargetDir = (braceframe.Joints[0].JointPoint - braceframe.Joints[1].JointPoint).normalised() };
                    braceframe.Joints[1].AttachedTo = trussframe.Joints[1];
                }
                else
                {
                    braceframe.Joints[1].attributes[typeof(JointMoveking)] = new JointMoveking(trussframe.Joints[1]) { DistanceFromOnSheeting = bfw / 2, UseWy = false, UseCustomMoving = true, TargetDir = (braceframe.Joints[0].JointPoint - braceframe.Joints[1].JointPoint).normalised() };
                    braceframe.Joints[1].AttachedTo = trussframe.Joints[1];

                }
                braceframe.Joints[0].attributes[typeof(JointMoveking)] = new JointMoveking(MovingType.OnWySheeting);
                braceframe.Joints[0].AttachedTo = dikmeframe.Joints[1];


                Structures.Add(trussframe);
                // After the truss is added, its length grows by the Iy of the single-L profile
                // looked up for 1.4. A lower truss moves Start back by half of Iy along Y; any
                // other moves EndPoint forward by the full Iy.
                if (trussframe.FrameUserOption == BraceFrameExtensionType.lower)
                {
                    trussframe.Start = trussframe.Start - new Vector3d(0, (profileclass_singleword.GetProfile(sectionType.signle_L, 1.4f) as profileclass_singleword).Iy / 2, 0);
                }
                else
                {
                    trussframe.EndPoint = trussframe.EndPoint + new Vector3d(0, (profileclass_singleword.GetProfile(sectionType.signle_L, 1.4f) as profileclass_singleword).Iy, 0);

                }
                // One uniform segment with no split and no restraint, bound to the truss and
                // registered in both Structures and SplitInfos.
                var split = new SplitInfo()
                {
                    BaseFrame = trussframe,
                    HasSplit = new bool[] { false },
                    SplitCount = 0,
                    RestraintAtSplits = false,
                    Split = Sections.UniformSplit(1),
                    SplitSide = beamsplitside.front
                };
                Structures.Add(split);
                SplitInfos.Add(split);


                #endregion
                row.Add(trussframe);
                row.Add(braceframe);
            }
            #endregion
            plates = plateroww.ToArray();
            kalasaraçubuklar = bracerows.ToArray();
            return row.ToArray();
        }

        public float TekmelikYuksekliği { get; set; }
        public float TekmelikKalınlığı { get; set; }
        /// <summary>
        /// Walks the SteelDeckmain frames whose own Structures hold a celikiskelekalası keyed by
        /// the frame ID mod 1000, and makes a Plate and a nothepla for each. It returns early when
        /// BraceSectionSelector is null.
        /// </summary>
        private void CreateSheets()
        {
            var columns = new List<Frame>();

            if (BraceSectionSelector == null) return;

            var frames = SteelDeckmain.Where(p => p is Frame).Select(p => p as Frame).Where(p => p.Structures.FindByKey<celikiskelekalası>(p.ID % 1000) != null);
            foreach (var frame in frames)
            {
                var iw = 31;
                var plate = new Plate(0.3, 0.05, pointselection.p1p2p3p4, frame.Perimeter[0] + new Vector3d(-1.5 * 0.0254 / 8, 0, iw / 2), frame.Perimeter[1] + new Vector3d(1.5 * 0.0254 / 8, 0, iw / 2), frame.Perimeter[2] + new Vector3d(1.5 * 0.0254 / 8, 0, 58.75 / 2 - iw / 2), frame.Perimeter[3] + new Vector3d(-1.5 * 0.0254 / 8, 0, 58.75 / 2 - iw / 2))
                {
                    ID = frame.ID * 1000 + 5001,
                    Type = SlabType.PlatformSheeting,
                    Material = frame.FrameSection.Material,
                    thickness = 0.1f



                };
                var platform1_left = new nothepla(0.8f, 1, 0.01f, false)
                {
                    OpenSides = new bool[] { false, false, false, false },
                    ID = frame.ID % 1000 * 1000 + 5001
                };


            }
            Structures.AddRange(columns);


        }

        /// <summary>
        /// After the base move, every Frame is resized to its own start and end and every SlabBase
        /// recomputes its points, so the members follow the moved geometry.
        /// </summary>
        public override void Move(CopyData data)
        {
            base.Move(data);

            foreach (Frame f in Structures.FindAll<Frame>())
                f.ResizeAccordingToProfileStartAndEnd(f.Start, f.EndPoint);
            foreach (SlabBase s in Structures.FindAll<SlabBase>())
                s.UpdatePoints();

        }

        public override MoveInfo MoveInfo
        {
            get
            {
                return null;
            }
        }

        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }

        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }

        ShapeBase[] IcontainShapes.GetShapes()
        {
            return null;
        }
        #endregion

        #region rc debug
        #region declaration
        /// <summary>
        /// Each key is built by string concatenation because the expression starts with "": enum
        /// values 1, 2 and 3 would give "123", not 6. Builders int.Parse these strings and add node
        /// and story offsets, so each key must parse as an int with room for offsets of i * 1000
        /// and more.
        /// </summary>
        public static readonly string keycolumns = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyan + (int)elementkey.scaffold_column_working;
        public static readonly string keyyankorkuluk = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_column_kork_yan;
        public static readonly string keycolumnarkadikme = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_column_arka_dikme;
        public static readonly string trussframekey = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_column_arka_dikme_truss;
        public static readonly string merdivenkey = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_stairs;
        public static readonly string keybasewoods = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_wood_base;
        /// <summary>
        /// Shared base for schody, uprights, rear members, braces and wall frames. They are told
        /// apart by extra offsets such as + 1, + 1000, + 1001, + 1002, + 2000, + 3000 and + 5000 on
        /// top of j and i * 1000.
        /// </summary>
        public static readonly string keycolumndikme = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_column_dikme_wally;
        public static readonly string wallbeamkey = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_beam_dikmeli;
        public static readonly string bracekeys = "" + (int)structuregrouptype.iskele + (int)groupkey.iskeleyukoz + (int)elementkey.scaffold_brace;
        public static readonly string surfacekey = "" + (int)structuregrouptype.iskele + (int)groupkey.guvenlikpanosu + (int)elementkey.scaffold_sheeting;
        public static readonly string ahşapkalaskey = "" + (int)structuregrouptype.iskele + (int)groupkey.ahsapiskele + (int)elementkey.scaffold_web_board;
        public static readonly string steeldeckframeskey = "" + (int)structuregrouptype.iskele + (int)groupkey.celikiskele + (int)elementkey.scaffold_stiff_dikmeli_frame;
        public static readonly string tekmelikframekey = "" + (int)structuregrouptype.iskele + (int)groupkey.celikiskele + (int)elementkey.scaffold_stiff_frames;
        public static readonly string steeldecktrussframeskey = "" + (int)structuregrouptype.iskele + (int)groupkey.celikiskele + (int)elementkey.scaffold_stiff_truss;
        public static readonly string sheetkeys = "" + (int)structuregrouptype.iskele + (int)groupkey.tekmelik + (int)elementkey.scaffold_sheets;
        #endregion
        #endregion
    }
}
