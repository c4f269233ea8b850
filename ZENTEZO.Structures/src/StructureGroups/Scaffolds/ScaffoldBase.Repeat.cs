/*
 * Builds a scaffold group's structural model. UpdateStructureGroupsInner runs five steps in a
 * fixed order: it clamps WorkingStoryCount, lets createparts pick the builders for IskeleTipi,
 * rebuilds the finite-element sets and their end releases, sets design coefficients and loads,
 * then calls NameAndColor. Most builders repeat one pattern. Each takes the edges of
 * EdgesPolygons, makes a passage through the segment centres and builds a SplitInfo of heights
 * plus an along-edge split. It then creates a frame array with one of the section selectors,
 * segments it, tags Wall and StructureGroup, and adds the array to FrameArrays. The finite-element
 * step reads what the builders left in the group, so the steps must stay in this order.
 * FrameArrays, Loads, FESets, EffectiveAreas and the planks map, which numbers PlankId, are shared
 * by the methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public abstract partial class ScaffoldBase : StructureGroup, IcontainShapes, IScaffoldInfo
    {
        /// <summary>
        /// Leaves every property at its declared initialiser: the boolean switches that have one
        /// start true, and the rest keep their type defaults.
        /// </summary>
        public ScaffoldBase()
        {
        }

        internal override void CreateSampleElement()
        {
        }

        public override string MenuGroupType
        {
            get
            {
                return null;
            }
        }

      
        /// <summary>
        /// Read twice: CreateColumns calls CreateSheets only while this is true, and CreateSheets
        /// checks it again together with SurfaceType Çelik.
        /// </summary>
        public bool IsCreateTekmelik { get; set; } = true;
        public bool IsCreateArkaKorkuluk { get; set; } = true;
        public bool IsCreateArkaKorkulukTruss { get; set; } = true;

        public ScaffoldBase(EdgeBase[] edges, iskeletipi iskeletipi)
          
        {
         
        }

        /// <summary>
        /// Chooses the builder sequence in createparts. IskeleFlans and IskeleLayherAvizeFlans also
        /// put setframeelasticbağandrestraint on its ishydraulic path, and IskeleAvize adds extra
        /// arrays inside several builders.
        /// </summary>
        public iskeletipi IskeleTipi { get; set; }
        /// <summary>
        /// Target spacing along the edge passage. It feeds GetBestSplit (tripled in
        /// Createyankorkuluk), the fixed SplitInfo of the önkorkuluk and arkakorkuluk arrays, the
        /// SteelPlateDeadLoad area, the X component of MoveInfo and the exact comparison with 1 in
        /// CreateSurface.
        /// </summary>
        public double StepLength { get; set; }
        public SplitInfo LengthSplit { get; set; }
        /// <summary>
        /// Passed to every GetBestSplit call. In CreateSurface and createçelikkalas it decides,
        /// together with YurumeYoluGenişliği, whether wood plank frames are drawn, which rods are
        /// left out and how long the middle frame is.
        /// </summary>
        public bool IsNonUniformDistance { get; set; } = true;
        /// <summary>
        /// Upper bound on the lifts CreateSurface adds; controlworkingstorycount lowers it to
        /// Height / 2 truncated before any part is built.
        /// </summary>
        public int WorkingStoryCount { get; set; }
        public SplitInfo VerticalSplit { get; set; }
        public SectionSelector ColumnSectionSelector { get; set; }
        public SectionSelector StairSectionSelector { get; set; }
        public SectionSelector StairBasamakSelector { get; set; }
        public SectionSelector WallBeamSectionSelector { get; set; }
        public SectionSelector BraceSectionSelector { get; set; }
        public SectionSelector ColumnDikmeSectionSelector { get; set; }
        public SectionSelector ArkaDikmeSectionSelector { get; set; }
        public SectionSelector SteelDeckmainFrameSectionSelector { get; set; }
        public SectionSelector SteelDeckTrussFrameSectionSelector { get; set; }
        public SectionSelector DiagonalSectionSelector { get; set; }
        /// <summary>
        /// Source of the section CreateSheets builds for its plates.
        /// </summary>
        public FrameSteelMaterial Material { get; set; }
       
        public SteelColumn[] GetColumns()
        {
            return null;
        }


        public SteelBeam[] GetBraces()
        {
            return null;
        }

        /// <summary>
        /// Enters the SteelPlateDeadLoad area once, as 2 * B.
        /// </summary>
        public float B { get; set; }
        public float SheetingOfset { get; set; }
        public bool IsCreateStair { get; set; } = true;
        public bool IsCreateBrace { get; set; } = true;
        public float ColumnArkaDikmeOfset { get; set; }

       

        public void CreateScafoldH(EdgeBase[] edges)
        {


        }

        protected override void UpdateStructureGroupsInner()
        {
            // Runs first so that every later step reads the clamped WorkingStoryCount.
            this.controlworkingstorycount();

            // Adds the frame arrays and children. The finite-element step below works from what
            // these builders leave in the group, so it has to come after them.
            this.createparts();

            // Rebuilds FESets and then sets the frames' releases and supports.
            this.CreateFiniteElement();


            // Design coefficients and loads are set once the parts exist, because the coefficients
            // are written onto the columns GetColumns returns.
            this.setloadsanddesign();
           
            // Naming and colouring run last, over the finished group.
            this.NameAndColor();
        }

        private void controlworkingstorycount()
        {
            // Allows one working story per 2 units of Height, and the cast truncates toward zero.
            // Height 7.5 gives 3.75 and then 3, so a count of 5 drops to 3 while 2 is kept. Any
            // Height below 2 gives 0, so every positive count becomes 0.
            var maxStoryCount = (int)(this.Height / 2.0f);
            var count = this.WorkingStoryCount;
            // Only ever lowers the value; a count at or below the limit, including a negative one,
            // is left as it is.
            if (count > maxStoryCount)
            {
                this.WorkingStoryCount = maxStoryCount;
            }
        }

        private void createparts()
        {
            // IskeleH adds no parts here, and a value matching none of the branches adds nothing
            // either.
            if (this.IskeleTipi == iskeletipi.IskeleH)
            {
            }
            else if (this.IskeleTipi == iskeletipi.IskeleAvize || this.IskeleTipi == iskeletipi.IskeleDestek)
            {
                // IskeleAvize and IskeleDestek call the same builders in the same order. The
                // difference lies inside the builders, which test IskeleTipi again; for example
                // create_arkakorkuluk picks create_arkakorkuluk_h only for IskeleAvize.
                if (this.IskeleTipi == iskeletipi.IskeleAvize)
                {
                    this.Createyankorkuluk();
                    this.create_önkorkuluk();
                   
                    this.create_arkakorkuluk();

                    // CreateColumns also adds the steel plates through CreateSheets while
                    // IsCreateTekmelik is set.
                    this.CreateColumns();
                    this.Createmerdiven();
                    this.createbasewood();
                    this.CreateColumns_dikmeler();
                    // Braces are built only for a BraceStep of at least 1; zero or a negative step
                    // skips them.
                    if (this.BraceStep > 0)
                    {
                        this.CreateBraces();
                    }
                    
                }
                else if (this.IskeleTipi == iskeletipi.IskeleDestek)
                {
                    this.Createyankorkuluk();
                    this.create_önkorkuluk();
                   
                    this.create_arkakorkuluk();

                    this.CreateColumns();
                    this.Createmerdiven();
                    this.createbasewood();
                    this.CreateColumns_dikmeler();
                    if (this.BraceStep > 0)
                    {
                        this.CreateBraces();
                    }
                    
                }
            }
            else if (this.IskeleTipi == iskeletipi.IskeleFlans)
            {
                // The flanged types build only the yankorkuluk, önkorkuluk and arkakorkuluk
                // arrays: no columns, merdiven, base arrays, dikmeler or braces.
                this.Createyankorkuluk_flans();
               
                this.create_önkorkuluk();
                this.create_arkakorkuluk();
                

            }
            else if (this.IskeleTipi == iskeletipi.IskeleLayherAvizeFlans)
            {
                // Same builders as IskeleFlans. Createyankorkuluk_flans adds its second,
                // half-height array only for this type, and create_arkakorkuluk takes the
                // create_arkakorkuluk_flanş path for both.
                this.Createyankorkuluk_flans();
               
                this.create_önkorkuluk();
                this.create_arkakorkuluk();
               
                

            }
        }

        /// <summary>
        /// Chooses the branch of setloadsanddesign. AsHorizontalPlane, AsSloped and Custom leave
        /// Loads as they are, NoLoad empties it, and SteelPlateDeadLoad replaces the "Platform Ölü"
        /// load.
        /// </summary>
        public ScaffoldLoadType LoadType { get; set; }
        /// <summary>
        /// Surface value for the "Platform Ölü" load; setloadsanddesign stores it with its sign
        /// flipped.
        /// </summary>
        public float SteelPlateDeadLoad { get; set; }

        private void setloadsanddesign()
        {
            // Sets the three custom design coefficients of each column to 1 when GetColumns yields
            // an array. A null result skips this part, and the loads below are still handled.
            var columns = this.GetColumns();
            if (columns != null)
            {
                foreach (var item in columns)
                {
                    item.SteelDesign.DlzCustomCoeff = 1f;
                    item.SteelDesign.DltCustomCoeff = 1f;
                    item.SteelDesign.BukDcustomCoeff = 1f;
                }
            }

            // Branches on LoadType; the first three branches make no change to Loads.
            if (this.LoadType == ScaffoldLoadType.AsHorizontalPlane)
            {
            }
            else if (this.LoadType == ScaffoldLoadType.AsSloped)
            {
            }
            else if (this.LoadType == ScaffoldLoadType.Custom)
            {
            }
            else if (this.LoadType == ScaffoldLoadType.NoLoad)
            {
                // NoLoad removes every load of the group, including any "Platform Ölü" load added
                // by an earlier SteelPlateDeadLoad run.
                this.Loads.Clear();
            }
            else if (this.LoadType == ScaffoldLoadType.SteelPlateDeadLoad)
            {
                var ln = this.StepLength;
                // The value is negated, so a SteelPlateDeadLoad of 0.3 is stored as -0.3 in
                // SurfaceLoadCases.
                var dist = -this.SteelPlateDeadLoad;
                // Area of one lift: 2 * B plus StepLength times the sum of the two selectors'
                // BSteel. StepLength 2, B 0.7, column BSteel 0.05 and stair BSteel 0.1 give 1.4 +
                // 2 * 0.15 = 1.7.
                var oneArea = (2*this.B)*1
                              + ln
                              *(this.ColumnSectionSelector.BSteel
                                + this.StairSectionSelector.BSteel);
                // Two sides are counted. With the 1.7 example and Height 10, AreaShell becomes 1.7
                // * 5 * 2 = 17.
                var sidecount = 2;
               var addLoads = new List<SurfaceLoad>
                                   {
                                       new SurfaceLoad()
                                           {
                                               SurfaceLoadCases = dist,
                                               Name = "Merdiven",
                                               LoadCase = LoadCase.D,
                                               SurfaceLoadType = SurfaceLoadType.Area,
                                               IsSelfWeight = true,
                                               LoadAxisSystemType = LoadAxisSystemType.Local,
                                               AreaShell = oneArea*(this.Height/2.0f)*sidecount
                                           },
                                   };
                // This branch replaces the CustomLoad of an earlier call and keeps the other loads.
                foreach (var old in this.Loads.OfType<CustomLoad>().Where(c => c.Name == "Platform Ölü").ToList())
                {
                    // The ToList in the loop header copies the matches first, so removing from
                    // Loads inside the loop does not change the sequence being walked. When
                    // nothing matches, nothing is removed.
                    this.Loads.Remove(old);
                }
                // One CustomLoad in the D case carries the single SurfaceLoad built above. Its
                // name is what the removal loop looks for on the next call.
                this.Loads.Add(
                    new CustomLoad() { Name = "Platform Ölü", LoadCase = LoadCase.D, Loads = addLoads});
            }
        }

        public override void CreateFiniteElement()
        {
            // FESets is cleared before the base class fills it, so the sets reflect only the
            // current parts.
            this.FESets.Clear();
            base.CreateFiniteElement();
            // Supports and links are combined, then edges are made. setframeelasticbağandrestraint
            // runs last and walks the sets FESets holds after these calls.
            this.CombineSupportsetsAndLinkSets();
            this.CreateEdges();
            this.setframeelasticbağandrestraint();
        }

        private void setframeelasticbağandrestraint()
        {
            // Every FE_Frame of the unfiltered list gets both Yondegistir flags from Yondeğiştir,
            // all six freedoms released and its supports cleared. The block ends in continue, so
            // nothing else is done to these frames.
            foreach (var item1 in this.FESets.GetListOf<FiniteElements.FE_Frame>())//column
            {
                var item = item1;
                item.YondegistirBegin = this.Yondeğiştir;
                item.YondegistirEnd = this.Yondeğiştir;
                {
                    item.Release.MaxFreedom(true,true,true,
                        true,true,true);
                    item.ClearAllSupports();
                    continue;
                }
            }
            // The flanged types count as hydraulic: their links keep X and Y translation fixed,
            // and no YCD/YCP pairing is made for them.
            bool ishydraulic = false;
            if (this.IskeleTipi == iskeletipi.IskeleFlans
                || this.IskeleTipi == iskeletipi.IskeleLayherAvizeFlans)
            {
                ishydraulic = true;
            }

            foreach (var item1 in this.FESets.GetListOf<FiniteElements.FE_Frame>("LINK"))//beam
            {
                var item = item1;
                // Fixity is reset first, so the releases below start from the same state on every
                // run.
                item.Release.ResetFixity(); //Sıfırla

                // A link restrained at both ends is set fully free with no supports and gets none
                // of the spring values below.
                if (item.Begin.ContainsRestraint && item.End.ContainsRestraint)
                {
                    item.Release.MaxFreedom(true,true, true,
                           true, true, true);
                    item.ClearAllSupports();
                    continue;
                }

                // Other links release Z translation and all three rotations, with a spring
                // stiffness of 1 for translation and rotation at both ends.
                item.Release.TranslationRelease.Z = true;
                item.Release.RotationRelease.Z = true;
                item.Release.RotationRelease.X = true;
                item.Release.RotationRelease.Y = true;
                item.Release.BeginReleaseSupport.StiffnessTranslationRotationAsSameValues(1, 1);
                item.Release.EndReleaseSupport.StiffnessTranslationRotationAsSameValues(1f, 1f);

                // Non-hydraulic links also release X and Y translation, and their springs are
                // replaced with crossed values. The begin end gets 0.01 for translation and 0.001
                // for rotation, and the end gets 0.001 and 0.01.
                if (!ishydraulic)
                {
                    item.Release.TranslationRelease.X = true;
                    item.Release.TranslationRelease.Y = true;
                    item.Release.BeginReleaseSupport.StiffnessTranslationRotationAsSameValues(0.01f, 0.001f);
                    item.Release.EndReleaseSupport.StiffnessTranslationRotationAsSameValues(0.001f, 0.01f);
                }
            }

            if (!ishydraulic)
            {
                // The YCP support list is fetched once and used both to pair the YCD frames and to
                // add the Y restraint.
                var ycps = this.FESets.GetListOf<FiniteElements.FE_Support>("YCP");
                foreach (var item in this.FESets.GetListOf<FiniteElements.FE_Frame>("YCD"))
                {
                    // Each YCD frame's begin release support becomes the first YCP support lying
                    // within 0.10 of the frame's base position. When none is that close,
                    // FirstOrDefault gives the type's default.
                    item.Release.BeginReleaseSupport =
                        ycps.FirstOrDefault(
                            c => c.Position.DistanceTo(item.Position.BasePosition) < 0.10f);
                }
                // Every YCP support then gets its Y translation-rotation restraint set.
                foreach (var item1 in ycps)
                {
                    var item = item1;
                    item.TranslationRotationRestraint.Y = true;
                }
            }
        }

        /// <summary>
        /// Copied onto both ends of every FE_Frame in setframeelasticbağandrestraint.
        /// </summary>
        public bool Yondeğiştir { get; set; } = true;
        public int[] DisableWallRestraint { get; set; }
        /// <summary>
        /// Set to 0.26 by Createyankorkuluk and Createyankorkuluk_h whenever they run.
        /// </summary>
        public float FlanşDikmeH { get; set; }
        /// <summary>
        /// Bottom offset. CreateColumns and create_önkorkuluk use it as their first Z entry, and
        /// the IskeleAvize önkorkuluk and arkakorkuluk arrays add it to TrussHeight.
        /// </summary>
        public float AltOfset { get; set; }

        private void CreateColumns()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            SplitInfo XSplit;
            // The along-edge divisions use the same GetBestSplit arguments as Createmerdiven,
            // createbasewood and CreateColumns_dikmeler.
            XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);

            // Two Z entries, AltOfset and then Height - AltOfset, which add up to Height; for
            // AltOfset 0.3 and Height 10 they are 0.3 and 9.7.
            SplitInfo ZSplit = new SplitInfo();
            ZSplit.Split.Clear();
            ZSplit.AddSplit(this.AltOfset, 1);
            ZSplit.AddSplit(this.Height - this.AltOfset, 1);

            var frames = edgepasag.CreateFrameArrayValue(
                LineArrayStyle.LtoR,
                ZSplit,
                SectionAlignment.NegXpos,
                this.ColumnSectionSelector);
            // Cuts the array's frames at the along-edge split.
            frames.FrameElementSegmentator(XSplit, true);

            foreach (var item in frames)
            {
                item.StructureGroup = this;
                // Each frame is tagged as a Scaffold_W wall through the IfcUnknown cast.
                item.Wall = (Wall)new IfcUnknown( Wall.IfcDefaultName) { IfcTag ="Scaffold_W" };
                
            }

            var column1 = frames.GetAllFrames(SectionAlignment.NegXpos);
            // Vertical frames are made from the NegXpos frames at the same Z levels before the
            // array is stored.
            var framesv = column1.CreateSingleVerticalFrames(ZSplit, SectionAlignment.NegXpos);
            this.FrameArrays.Add(frames);
            if (this.IsCreateTekmelik == true)
            {
                this.CreateSheets();
            }
           
        }

        private void Createyankorkuluk()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();

            var edgepasag = edges.PassageFromCenterOfSegments();

            {
                SplitInfo XSplit;
                // The first array here uses three StepLengths for its along-edge split.
                XSplit = this.GetBestSplit((this.StepLength) * 3, 0.1f, this.IsNonUniformDistance);
                SplitInfo ZSplit = new SplitInfo();
                // The first TrussSplit Length is taken as it is, and each later one minus its
                // predecessor, keeping its split count. Lengths 0.5, 1.0 and 2.0 give 0.5, 0.5 and
                // 1.0. Split[0] is read, so TrussSplit needs at least one entry.
                ZSplit.Split.Clear();
                ZSplit.Split.Add(this.TrussSplit.Split[0].Length, this.TrussSplit.Split[0].Split);
                for (int i = 1; i < this.TrussSplit.Split.Count; i++)
                {
                    ZSplit.Split.Add(this.TrussSplit.Split[i].Length-this.TrussSplit.Split[i-1].Length, this.TrussSplit.Split[i].Split);
                }
                var frames = edgepasag.CreateFrameArrayValue(
                   LineArrayStyle.LtoR,
                   ZSplit,
                   SectionAlignment.NegXpos,
                   this.DiagonalSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    // Frames of this array are tagged Scaffold_C and given the diagonal section.
                    item.Wall = (Wall)new IfcUnknown( Columnyankorkuluk.IfcDefaultName){ IfcTag ="Scaffold_C" };
                    item.StructureGroup = this;
                }
                

                // GetAllFrames is called on the array's first frame, and of the NegXpos frames it
                // returns the first three are kept. The rest are removed from the array and handed
                // to AddRemove.
                var deletedFrames =
                    frames.FirstOrDefault().GetAllFrames(SectionAlignment.NegXpos).Skip(3);
                frames.RemoveAll(c => deletedFrames.Contains(c));

                foreach (var item in deletedFrames)
                {
                    this.AddRemove(item);
                }

                // A second array built on TrussSplit itself, with the deck truss section. Its
                // opposite frames join the group, and FlanşDikmeH is set to 0.26.
                var frames1 = edgepasag.CreateFrameArrayValue(
                     LineArrayStyle.LtoR,
                     this.TrussSplit,
                     SectionAlignment.NegXpos,
                     this.SteelDeckTrussFrameSectionSelector);
                {
                    var beamWestt = frames1.GetAllFramesOpposite(SectionAlignment.NegXpos);
                    beamWestt.ForEach(c => c.StructureGroup = this);
                    this.FlanşDikmeH = 0.26f;
                }
                // Vertical frames at the TrussSplit levels, made before the array is added.
                var frg = frames1.GetAllFrames(SectionAlignment.NegXpos).CreateSingleVerticalFrames(this.TrussSplit, SectionAlignment.NegXpos);
                this.FrameArrays.Add(frames1);
            }
            // IskeleAvize adds a Posz array of the deck main section, tagged Scaffold_W.
            if (this.IskeleTipi == iskeletipi.IskeleAvize)
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength * 3, 0.1f, this.IsNonUniformDistance);
                SplitInfo ZSplit = new SplitInfo();
                // ff is the mean of the first TrussSplit Length and TrussHeight, and the first
                // increment is that Length minus ff. Length 1.0 and TrussHeight 0.6 give ff 0.8
                // and a first increment of 0.2. Later increments are built as in the block above.
                var ff = (this.TrussSplit.Split[0].Length + this.TrussHeight)*0.5;
                ZSplit.Split.Clear();
                ZSplit.Split.Add(this.TrussSplit.Split[0].Length-ff, this.TrussSplit.Split[0].Split);
                for (int i = 1; i < this.TrussSplit.Split.Count; i++)
                {
                    ZSplit.Split.Add(this.TrussSplit.Split[i].Length - this.TrussSplit.Split[i - 1].Length, this.TrussSplit.Split[i].Split);
                }
                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.SteelDeckmainFrameSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( Wall.IfcDefaultName){ IfcTag ="Scaffold_W" };
                    item.StructureGroup = this;
                }
                var column = frames.GetAllFrames(SectionAlignment.Posz);
                var frg = column.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }

        /// <summary>
        /// Builds the yankorkuluk arrays with a single StepLength along the edge and uses the brace
        /// section for the first one.
        /// </summary>
        private void Createyankorkuluk_h()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();

            var edgepasag = edges.PassageFromCenterOfSegments();

            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit((this.StepLength) , 0.1f, this.IsNonUniformDistance);
                // Keeps only the TrussSplit entries whose split count is above zero and puts an
                // entry of length 0, count 1 in front of them. These entries are added as they
                // are, without the differencing used in Createyankorkuluk.
                var bn = this.TrussSplit.Split.Where(c => c.Split > 0).ToList();
                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Add(0, 1);
                ZSplit.Split.AddRange(bn);
                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.NegXpos,
                    this.BraceSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( Columnyankorkuluk.IfcDefaultName){ IfcTag ="Scaffold_C" };
                    item.StructureGroup = this;
                }
                // The same second array as in Createyankorkuluk, on TrussSplit with the deck truss
                // section, also setting FlanşDikmeH to 0.26.
                var frames1 = edgepasag.CreateFrameArrayValue(
                     LineArrayStyle.LtoR,
                     this.TrussSplit,
                     SectionAlignment.NegXpos,
                     this.SteelDeckTrussFrameSectionSelector);
                {
                    var beamWestt = frames1.GetAllFramesOpposite(SectionAlignment.NegXpos);
                    beamWestt.ForEach(c => c.StructureGroup = this);
                    this.FlanşDikmeH = 0.26f;
                }
                var frg = frames1.GetAllFrames(SectionAlignment.NegXpos).CreateSingleVerticalFrames(this.TrussSplit, SectionAlignment.NegXpos);
                this.FrameArrays.Add(frames1);
            }
            if (this.IskeleTipi == iskeletipi.IskeleAvize)
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);
                SplitInfo ZSplit = new SplitInfo();

                // Unlike Createyankorkuluk, ff is not halved, so Length minus ff reduces to
                // -TrussHeight; Length 1.0 and TrussHeight 0.6 give -0.6.
                var ff = this.TrussSplit.Split[0].Length+this.TrussHeight;
                ZSplit.Split.Clear();
                ZSplit.Split.Add(this.TrussSplit.Split[0].Length-ff, this.TrussSplit.Split[0].Split);
                for (int i = 1; i < this.TrussSplit.Split.Count; i++)
                {
                    ZSplit.Split.Add(this.TrussSplit.Split[i].Length - this.TrussSplit.Split[i - 1].Length, this.TrussSplit.Split[i].Split);
                }
                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.SteelDeckmainFrameSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( Wall.IfcDefaultName){ IfcTag ="Scaffold_W" };
                    item.StructureGroup = this;
                }
                var column = frames.GetAllFrames(SectionAlignment.Posz);
                var frg = column.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }

        private void Createyankorkuluk_flans()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo XSplit;
                // One NegXpos array with a single Z entry of TrussHeight, the deck truss section
                // and a StepLength split, tagged Scaffold_C; its opposite frames also join the
                // group.
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);
                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Clear();
                ZSplit.AddSplit(this.TrussHeight, 1);
                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.NegXpos,
                    this.SteelDeckTrussFrameSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( Columnyankorkuluk.IfcDefaultName){ IfcTag ="Scaffold_C" };
                    item.StructureGroup = this;
                }
                var beamWestt = frames.GetAllFramesOpposite(SectionAlignment.NegXpos);
                beamWestt.ForEach(c => c.StructureGroup = this);

                var column1 = frames.GetAllFrames(SectionAlignment.NegXpos);
                var framesv = column1.CreateSingleVerticalFrames(ZSplit, SectionAlignment.NegXpos);
                this.FrameArrays.Add(frames);
            }
            // IskeleLayherAvizeFlans adds a Posz array of the deck main section at half
            // TrussHeight, tagged Scaffold_W; TrussHeight 1.0 gives a single entry of 0.5.
            if (this.IskeleTipi == iskeletipi.IskeleLayherAvizeFlans)
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);
                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Clear();
                ZSplit.AddSplit((this.TrussHeight) * 0.5f, 1);
                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.SteelDeckmainFrameSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( Wall.IfcDefaultName){ IfcTag ="Scaffold_W" };
                    item.StructureGroup = this;
                }
                var column2 = frames.GetAllFrames(SectionAlignment.Posz);
                var framesv = column2.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }

        private void create_önkorkuluk()
        {
            // Nothing is built unless ColumnDikmeOfsetBottom is exactly 0; any other value, small
            // or negative, skips both arrays.
            var alt = this.ColumnDikmeOfsetBottom;

            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                if (alt == 0)
                {
                    // The along-edge split is a fixed SplitInfo of StepLength with count 1 rather
                    // than a GetBestSplit result.
                    SplitInfo splitx =
                        new SplitInfo(this.StepLength, 1);
                    // Two Z entries, AltOfset and then TrussHeight, so the top sits AltOfset +
                    // TrussHeight above the base.
                    SplitInfo spliz = new SplitInfo();
                    spliz.Split.Clear();
                    spliz.AddSplit(this.AltOfset, 1);
                    spliz.AddSplit(this.TrussHeight, 1);
                    var frames1 = edgepasag.CreateFrameArrayValue(
                     LineArrayStyle.LtoR,
                     spliz,
                     SectionAlignment.NegXpos,
                     this.ColumnDikmeSectionSelector);
                    frames1.FrameElementSegmentator(splitx, true);

                    var beamWestt = frames1.GetAllFramesOpposite(SectionAlignment.NegXpos);
                    beamWestt.ForEach(c => c.StructureGroup = this);
                    // Opposite frames get a plain Wall named Scaffold_C and CaprazOfsetBottom as
                    // their Diagonal_Ring.
                    beamWestt.ForEach(c => c.Wall = new Wall("Scaffold_C"));
                    beamWestt.ForEach(c => c.Diagonal_Ring = this.CaprazOfsetBottom);
                    var frg1 = frames1.GetAllFrames(SectionAlignment.NegXpos).CreateSingleVerticalFrames(spliz, SectionAlignment.NegXpos);
                    this.FrameArrays.Add(frames1);
                }
            }
            if (this.IskeleTipi == iskeletipi.IskeleAvize)
            {
                if (alt == 0)
                {
                    SplitInfo split1x =
                        new SplitInfo(this.StepLength, 1);
                    SplitInfo spliz1 = new SplitInfo();
                    spliz1.Split.Clear();
                    // The IskeleAvize array is a single entry at AltOfset + TrussHeight, the same
                    // height as the top of the array above; AltOfset 0.2 and TrussHeight 1.0 give
                    // 1.2.
                    spliz1.AddSplit(this.AltOfset + this.TrussHeight, 1);
                    var frames2 = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    spliz1,
                    SectionAlignment.Posz,
                    this.ArkaDikmeSectionSelector);
                    frames2.FrameElementSegmentator(split1x, true);
                    var column3 = frames2.GetAllFrames(SectionAlignment.Posz);
                    var framesv2 = column3.CreateSingleVerticalFrames(spliz1, SectionAlignment.Posz);
                    this.FrameArrays.Add(frames2);
                }
            }
        }

        /// <summary>
        /// create_önkorkuluk builds only while this is 0, and CreateSurface uses it as its first
        /// Ahşap level.
        /// </summary>
        public float ColumnDikmeOfsetBottom { get; set; }
        /// <summary>
        /// Subtracted from SL in createçelikkalas to get the length of the middle frame.
        /// </summary>
        public float ColumnDikmeOfsetTop { get; set; }
        /// <summary>
        /// Copied to the Diagonal_Ring of the önkorkuluk opposite frames.
        /// </summary>
        public float CaprazOfsetBottom { get; set; }
        public float CaprazOfsetTop { get; set; }
        public bool IsBraceOfsetSameWithColumn { get; set; } = true;
        /// <summary>
        /// Height used by the yankorkuluk, önkorkuluk and arkakorkuluk arrays, either whole or
        /// halved.
        /// </summary>
        public float TrussHeight { get; set; }
        public float TrussSideOfset { get; set; }
        public float TrussTopLevelOfset { get; set; }
        public float KorkuukUçkaçıklık { get; set; }
        /// <summary>
        /// Level list read by index in the yankorkuluk builders, where Split[0] must exist.
        /// CreateBraces uses its TotalLength as the lower bound for the korkuluk braces.
        /// </summary>
        public SplitInfo TrussSplit { get; set; }

        private void create_arkakorkuluk()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                {
                    SplitInfo split1x =
                     new SplitInfo(this.StepLength, 1);
                    SplitInfo spliz1 = new SplitInfo();
                    spliz1.Split.Clear();
                    // The first array is built for every type that createparts sends here: one
                    // Posz level at AltOfset + TrussHeight with the ArkaDikme section.
                    spliz1.AddSplit(this.AltOfset + this.TrussHeight, 1);
                    var frames4 = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    spliz1,
                    SectionAlignment.Posz,
                    this.ArkaDikmeSectionSelector);
                    frames4.FrameElementSegmentator(split1x, true);
                    var column5 = frames4.GetAllFrames(SectionAlignment.Posz);
                    var framesv5 = column5.CreateSingleVerticalFrames(spliz1, SectionAlignment.Posz);
                    this.FrameArrays.Add(frames4);
                }
            }
            // IskeleAvize takes the _h variant. Every other type that createparts routes here
            // (IskeleDestek, IskeleFlans and IskeleLayherAvizeFlans) takes the _flanş one.
            if (this.IskeleTipi == iskeletipi.IskeleAvize)
                this.create_arkakorkuluk_h();
            else
                this.create_arkakorkuluk_flanş();
        }

        /// <summary>
        /// One Posz array at half TrussHeight with the diagonal section and a StepLength split.
        /// </summary>
        private void create_arkakorkuluk_h()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo split1x =
                 new SplitInfo(this.StepLength, 1);
                SplitInfo spliz1 = new SplitInfo();
                spliz1.Split.Clear();
                spliz1.AddSplit((this.TrussHeight) * 0.5f, 1);
                var frames4 = edgepasag.CreateFrameArrayValue(
                 LineArrayStyle.LtoR,
                 spliz1,
                 SectionAlignment.Posz,
                 this.DiagonalSectionSelector);
                frames4.FrameElementSegmentator(split1x, true);
                var column5 = frames4.GetAllFrames(SectionAlignment.Posz);
                var framesv5 = column5.CreateSingleVerticalFrames(spliz1, SectionAlignment.Posz);
                this.FrameArrays.Add(frames4);
            }
        }

        /// <summary>
        /// Two Posz arrays on the same half-TrussHeight split and StepLength spacing, one with the
        /// deck main section and one with the diagonal section; both are added.
        /// </summary>
        private void create_arkakorkuluk_flanş()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo split1x =
                 new SplitInfo(this.StepLength, 1);
                SplitInfo spliz1 = new SplitInfo();
                spliz1.Split.Clear();
                spliz1.AddSplit((this.TrussHeight) * 0.5f, 1);
                var frames4 = edgepasag.CreateFrameArrayValue(
                 LineArrayStyle.LtoR,
                 spliz1,
                 SectionAlignment.Posz,
                 this.SteelDeckmainFrameSectionSelector);
                frames4.FrameElementSegmentator(split1x, true);
                var column5 = frames4.GetAllFrames(SectionAlignment.Posz);
                var framesv5 = column5.CreateSingleVerticalFrames(spliz1, SectionAlignment.Posz);
                var frames2 = edgepasag.CreateFrameArrayValue(
                 LineArrayStyle.LtoR,
                 spliz1,
                 SectionAlignment.Posz,
                 this.DiagonalSectionSelector);
                frames2.FrameElementSegmentator(split1x, true);
                var column = frames2.GetAllFrames(SectionAlignment.Posz);
                var framesv = column.CreateSingleVerticalFrames(spliz1, SectionAlignment.Posz);
                this.FrameArrays.Add(frames4);
                this.FrameArrays.Add(frames2);
            }
        }

        private void Createmerdiven()
        {
            {
                var edges =
                    this.EdgesPolygons.GetEdgesP3ArrayList();

                var edgepasag = edges.PassageFromCenterOfSegments();

                {
                    SplitInfo XSplit1;
                    XSplit1 = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);
                    SplitInfo ZSplit1 = new SplitInfo();
                    ZSplit1.Split.Clear();
                    // One level at Height - StairHeght; Height 10 and StairHeght 2 give 8.
                    ZSplit1.AddSplit(this.Height - this.StairHeght, 1);
                    var frames = edgepasag.CreateFrameArrayValue(
                        LineArrayStyle.LtoR,
                        ZSplit1,
                        SectionAlignment.NegXpos,
                        this.SteelDeckTrussFrameSectionSelector);
                    frames.FrameElementSegmentator(XSplit1, true);
                    foreach (var item in frames)
                    {
                        // Frames here are tagged Scaffold_SF.
                        item.Wall = (Wall)new IfcUnknown( StairField.IfcDefaultName){ IfcTag ="Scaffold_SF" };
                        item.StructureGroup = this;
                    }
                    var beamWestt = frames.GetAllFramesOpposite(SectionAlignment.NegXpos);
                    beamWestt.ForEach(c => c.StructureGroup = this);
                    var frg = frames.GetAllFrames(SectionAlignment.NegXpos).CreateSingleVerticalFrames(ZSplit1, SectionAlignment.NegXpos);
                    this.FrameArrays.Add(frames);

                    // Stairs are built on this array from a CreateByCloning copy of
                    // StairSectionSelector, using StairUcHeight and the given vector. Each
                    // returned frame then has SupportAbove turned off.
                    var framed = frames.CreateStairs(this.StairSectionSelector.CreateByCloning(),
                        LineArrayStyle.LtoR, this.StairUcHeight, new Vector3d(-5, 0, 5));
                    framed.ForEach(c => c.SupportAbove = false);
                }
            }
        }

        private void createbasewood()
        {
            {
                var edges =
                    this.EdgesPolygons.GetEdgesP3ArrayList();

                var edgepasag = edges.PassageFromCenterOfSegments();

                {
                    SplitInfo XSplit1;
                    XSplit1 = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);
                    SplitInfo ZSplit1 = new SplitInfo();
                    ZSplit1.Split.Clear();
                    // Same level and section as Createmerdiven, but the frames get no Wall tag,
                    // and only the opposite frames are assigned to the group.
                    ZSplit1.AddSplit(this.Height - this.StairHeght, 1);
                    var frames = edgepasag.CreateFrameArrayValue(
                        LineArrayStyle.LtoR,
                        ZSplit1,
                        SectionAlignment.NegXpos,
                        this.SteelDeckTrussFrameSectionSelector);
                    frames.FrameElementSegmentator(XSplit1, true);
                    var beamWestt = frames.GetAllFramesOpposite(SectionAlignment.NegXpos);
                    beamWestt.ForEach(c => c.StructureGroup = this);
                   
                    this.FrameArrays.Add(frames);

                    // The sheets for this level are created once, in CreateColumns.
                }
            }
        }

        private void CreateColumns_dikmeler()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);

                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Clear();
                // Split.Add puts an entry of 0 before Height, so the posts run from the base level
                // up to Height. The array uses the ColumnDikme section, and its frames get no tag
                // or group here.
                ZSplit.Split.Add(0, 1);
                ZSplit.Split.Add(this.Height, 1);

                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.ColumnDikmeSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);

                var column1 = frames.GetAllFrames(SectionAlignment.Posz);
                var framesv = column1.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }

        /// <summary>
        /// Same levels as CreateColumns_dikmeler, but with ColumnSectionSelector and each frame
        /// assigned to the group.
        /// </summary>
        private void CreateColumns_dikmeler_flanşlı()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);

                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Clear();
                ZSplit.Split.Add(0, 1);
                ZSplit.Split.Add(this.Height, 1);

                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.ColumnSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.StructureGroup = this;
                }

                var column1 = frames.GetAllFrames(SectionAlignment.Posz);
                var framesv = column1.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }


        /// <summary>
        /// Same levels again with ColumnSectionSelector; the frames are tagged Scaffold_D and
        /// assigned to the group.
        /// </summary>
        private void CreateColumns_dikmeler_h()
        {
            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
            var edgepasag = edges.PassageFromCenterOfSegments();
            {
                SplitInfo XSplit;
                XSplit = this.GetBestSplit(this.StepLength, 0.1f, this.IsNonUniformDistance);

                SplitInfo ZSplit = new SplitInfo();
                ZSplit.Split.Clear();
                ZSplit.Split.Add(0, 1);
                ZSplit.Split.Add(this.Height, 1);

                var frames = edgepasag.CreateFrameArrayValue(
                    LineArrayStyle.LtoR,
                    ZSplit,
                    SectionAlignment.Posz,
                    this.ColumnSectionSelector);
                frames.FrameElementSegmentator(XSplit, true);
                foreach (var item in frames)
                {
                    item.Wall = (Wall)new IfcUnknown( DikmeColumn.IfcDefaultName){ IfcTag ="Scaffold_D" };
                    item.StructureGroup = this;
                }

                var column1 = frames.GetAllFrames(SectionAlignment.Posz);
                var framesv = column1.CreateSingleVerticalFrames(ZSplit, SectionAlignment.Posz);
                this.FrameArrays.Add(frames);
            }
        }

        public float WallFramelength { get; set; }

        private SteelBeam CreateWallFrames(Column maincolumn, Vector3d walldir)
        {
            return null;
        }

        public float Cf_dik { get; set; }
        public float Cf_paralel { get; set; }
        public float Cs { get; set; }
        public float qi { get; set; }

        private void updatewindload()
        {
        }

        /// <summary>
        /// createparts calls CreateBraces only when this is above zero, and both brace helpers
        /// receive it.
        /// </summary>
        public int BraceStep { get; set; }
        /// <summary>
        /// Turns the korkuluk braces in CreateBraces on or off.
        /// </summary>
        public bool IsCreateOnKorkuluk { get; set; } = true;
        /// <summary>
        /// Turns the single braces in CreateBraces on or off; both kinds can be built in the same
        /// call.
        /// </summary>
        public bool IsCreateSingleBrace { get; set; } = true;
        /// <summary>
        /// Passed with Height to GetBraceArrangeSingleJoints.
        /// </summary>
        public float BraceEndOfset { get; set; }

        private void CreateBraces()
        {
            // Takes one joint per column through GetJointByDistance with 0.01.
            var joints1 = this.GetColumns().Select(c => c.GetJointByDistance(0.01f)).ToArray();
            var style = LineArrayStyle.LtoR;
            if (this.IsCreateOnKorkuluk == true)
            {
                // Korkuluk braces start from the joints whose Position.Y is above
                // TrussSplit.TotalLength.
                var bg = joints1.Where(c=>c.Position.Y >this.TrussSplit.TotalLength).ToList();
                var b = bg.GetBraceArrangeJoints(
                    style, this.BraceStep);
                var beamWestt = b.GetListOfBeam(SectionAlignment.Posz);
                foreach (var item in beamWestt)
                {
                    // Each brace is marked as not column-restrained, joined to the group, tagged
                    // Scaffold_B and added as a child.
                    item.ColumnRestrained = false;
                    item.StructureGroup = this;
                    item.Wall = (Wall)new IfcUnknown( HorizontalBrace.IfcDefaultName){ IfcTag ="Scaffold_B" };
                }
                this.AddChildRange(beamWestt);
            }
            if (this.IsCreateSingleBrace == true)
            {
                // Single braces start from the joints whose Position.Y is below Height and are
                // arranged with BraceEndOfset, Height and BraceStep.
                var bg = joints1.Where(c=>c.Position.Y< this.Height).ToList();
                var b = bg.GetBraceArrangeSingleJoints(
                    style, this.BraceEndOfset, this.Height, this.BraceStep);
                var beamWestt = b.GetListOfBeam(SectionAlignment.Posz);
                foreach (var item in beamWestt)
                {
                    item.ColumnRestrained = false;
                    item.StructureGroup = this;
                    item.Wall = (Wall)new IfcUnknown( HorizontalBrace.IfcDefaultName){ IfcTag ="Scaffold_B" };
                }
                this.AddChildRange(beamWestt);
            }
        }

        public int SteelDeckVerticalCount { get; set; }

        /// <summary>
        /// Ahşap or Çelik. It picks the plank builder in CreateSurface and gates CreateSheets,
        /// which builds plates only for Çelik.
        /// </summary>
        public ScaffoldSurfaceType SurfaceType { get; set; }
        /// <summary>
        /// With Ahşap, true draws the wood plank frames, and false builds plates through
        /// createçelikkalas lowered by SL.
        /// </summary>
        public bool IsCreateWoodKalas { get; set; } = true;

        private void CreateSurface()
        {
            // EffectiveAreas is emptied first; the Çelik branch below adds one SteelDeck per
            // clipped piece.
            this.EffectiveAreas.Clear();

            var edges = this.EdgesPolygons.GetEdgesP3ArrayList();

            var edgepasag = edges.PassageFromCenterOfSegments();
            SplitInfo XSplit;

                XSplit = this.GetEqualInfo(this.StepLength);
            SplitInfo ZSplit = new SplitInfo();
            ZSplit.Split.Clear();
            // Only Ahşap fills ZSplit. Its levels start at ColumnDikmeOfsetBottom and rise to the
            // next multiple of 2, or by 2 while the level is still below 2.
            if (this.SurfaceType == ScaffoldSurfaceType.Ahşap)
            {
                var alt = this.ColumnDikmeOfsetBottom;
                ZSplit.AddSplit(alt, 1);
                for (int i = 1; i <= this.WorkingStoryCount; i++)
                {
                    // Trace with offset 0.5, WorkingStoryCount 3 and Height 10. For i = 1, 0.5 is
                    // below 2, so the level becomes 0.5 + 2 = 2.5; i = 2 gives 4 and i = 3 gives
                    // 6. The increments added are 0.5, 2, 1.5 and 2, and the closing entry adds 4.
                    var ust = 2f * i;
                    if (alt < 2)
                    {
                        ust = alt + 2;
                    }
                    ZSplit.AddSplit(ust - alt, 1);
                    alt = ust;
                }
                // The remaining height up to Height is added as a final entry unless the lifts end
                // exactly at Height.
                if (alt != this.Height)
                {
                    ZSplit.AddSplit(this.Height - alt, 1);
                }
            }

            LinePolygon edgepasagoffset = null;
            if (this.SurfaceType == ScaffoldSurfaceType.Ahşap)
            {
                // Computed only for Ahşap, with a -0.05 offset.
                edgepasagoffset = edges.PassageFromCenterOfLinesOffset(-0.05f);
            }
            // One divided polygon segment per passage segment. polysegs is read at index j, so it
            // needs at least as many entries as edgepasag has segments.
            var polysegs = this.EdgesPolygons.Edges.CreateDividedPolygonSegments();
            for (int j = 0; j < edgepasag.Segments.Count; j++)
            {
                var poly = polysegs[j];
                // Walks each pair of consecutive levels. z1 and z2 are ZSplit.GetTotalLength at i
                // and i + 1, added to the passage's start Z. An empty ZSplit runs no iterations.
                for (int i = 0; i < ZSplit.Split.Count - 1; i++)
                {
                    var z1 = edgepasag.Begin.Z + ZSplit.GetTotalLength(i);
                    var z2 = edgepasag.Begin.Z + ZSplit.GetTotalLength(i + 1);
                    // Clips the polygon segment to the band from z1 to z2; a result of fewer than
                    // two points skips this piece.
                    var bnz = poly.GetPointsByClipZ(z1, z2);
                    if (bnz.Length > 1)
                    {
                        // Wood plank frames are drawn only for inner segments. Skipping the first
                        // and last segment also keeps the Segments[j + 1] read within range.
                        if (this.IsCreateWoodKalas
                       && this.SurfaceType == ScaffoldSurfaceType.Ahşap
                       && j != 0
                       && j != edgepasag.Segments.Count - 1)
                        {
                            // Requires uniform spacing or a walkway width of at least 0.9.
                            if (IsNonUniformDistance == false
                                || this.YurumeYoluGenişliği >= 0.9f)
                            {
                                // Both directions are scaled to 0.1, one from this segment and one
                                // from the next.
                                var n1 = edgepasag.Segments[j].TrDirection.GetMultiply(0.1f);
                                var n2 = edgepasag.Segments[j + 1].TrDirection.GetMultiply(0.1f);

                                var offp10 = edgepasag.Segments[j].ExternalPoints.Last();
                                var offp20 = edgepasag.Segments[j].ExternalPoints.First();

                                // The first rectangle raises its two clipped corners by 0.05, and
                                // the second lowers all four corners by 0.05. The p1 to p2 side is
                                // drawn only on the first level of segment 1.
                                var p11 = bnz[0].Translate(new Vector3d(0, 0, 0.05f));
                                var p21 = bnz[1].Translate(new Vector3d(0, 0, 0.05f));
                                var p31 = bnz[1].Plus(n2);
                                var p41 = bnz[0].Plus(n1);

                                var p12 = bnz[0].Translate(new Vector3d(0, 0, -0.05f));
                                var p22 = bnz[1].Translate(new Vector3d(0, 0, -0.05f));
                                var p32 = bnz[1].Plus(n2).Translate(new Vector3d(0, 0, -0.05f));
                                var p42 = bnz[0].Plus(n1).Translate(new Vector3d(0, 0, -0.05f));
                                var framesec = this.createahşapkalas(p11, p21, p31, p41, (i == 0) && (j == 1));
                                var framesec1 = this.createahşapkalas(p12, p22, p32, p42, (i == 0) && (j == 1));
                                for (int k = 0; k < framesec.Length; k++)
                                {
                                    framesec[k].Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                    framesec[k].StructureGroup = this;
                                    framesec1[k].Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                    framesec1[k].StructureGroup = this;

                                }
                                this.AddChildRange(framesec.ToList());
                                this.AddChildRange(framesec1.ToList());
                                // Extra rectangles are added only where z1 divides evenly by 2: a
                                // z1 of 4.0 qualifies and 4.5 does not, since the float remainder
                                // must be exactly 0.
                                var updownstep = 2;
                                if (z1 % updownstep == 0)
                                {
                                    // All three share the segment's external points as two
                                    // corners. The other two corners are shifted by n2 and n1,
                                    // then raised or lowered by 0.05 for the second and third
                                    // rectangle.
                                    var p13 = offp10;
                                    var p23 = offp20;
                                    var p33 = p21.Plus(n2);
                                    var p43 = p11.Plus(n1);

                                    var p14 = offp10;
                                    var p24 = offp20;
                                    var p34 = p33.Translate(new Vector3d(0, 0, 0.05f));
                                    var p44 = p43.Translate(new Vector3d(0, 0, 0.05f));

                                    var p15 = offp10;
                                    var p25 = offp20;
                                    var p35 = p33.Translate(new Vector3d(0, 0, -0.05f));
                                    var p45 = p43.Translate(new Vector3d(0, 0, -0.05f));
                                    var framesec3 = this.createahşapkalas(p13, p23, p33, p43, (i == 0) && (j == 1));
                                    var framesec4 = this.createahşapkalas(p14, p24, p34, p44, (i == 0) && (j == 1));
                                    var framesec5 = this.createahşapkalas(p15, p25, p35, p45, (i == 0) && (j == 1));

                                    for (int k = 0; k < framesec3.Length; k++)
                                    {
                                        framesec3[k].Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                        framesec3[k].StructureGroup = this;
                                        framesec4[k].Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                        framesec4[k].StructureGroup = this;
                                        framesec5[k].Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                        framesec5[k].StructureGroup = this;
                                    }
                                    this.AddChildRange(framesec3.ToList());
                                    this.AddChildRange(framesec4.ToList());
                                    this.AddChildRange(framesec5.ToList());
                                }
                            }
                        }


                        // In the Çelik branch, n1 points against this segment's direction and n2
                        // along the next one's, both 0.1 long.
                        if (this.SurfaceType == ScaffoldSurfaceType.Çelik)
                        {
                            var n1 = edgepasag.Segments[j].TrDirection.GetMultiply(-0.1f);
                            var n2 = edgepasag.Segments[j + 1].TrDirection.GetMultiply(0.1f);
                            var p11 = bnz[0].Translate(new Vector3d(0, 0, 0));
                            var p21 = bnz[1].Translate(new Vector3d(0, 0, 0));
                            var p31 = bnz[1].Plus(n2);
                            var p41 = bnz[0].Plus(n1);
                            // createçelikkalas returns the middle vertical frame and hands back
                            // plates and rods through its out parameters.
                            var framesec = this.createçelikkalas(p11, p21, p31, p41,
                                out var plates,
                                out var kalasaraçubuklar,
                                (i == 0) && (j == 1));
                            for (int k = 0; k < framesec.Length; k++)
                            {
                                framesec[k].Wall = (Wall)new IfcUnknown( ScaffoldPlank.IfcDefaultName){ IfcTag ="Scaffold_F" };
                                framesec[k].StructureGroup = this;
                            }
                            this.AddChildRange(framesec.ToList());

                            // A null or empty plate result becomes an empty array, so the loop and
                            // AddChildRange below see no plates.
                            plates = plates?.Length > 0 ? plates : new SteelPlate[0];
                            foreach (var item in plates)
                            {
                                item.StructureGroup = this;
                                // Each plate is keyed in planks by its CenterPoint, with the count
                                // before adding as the value, and gets the count after adding as
                                // PlankId. The first plate is stored with 0 and gets PlankId 1.
                                this.planks.Add(item.CenterPoint, this.planks.Count);
                                item.PlankId = this.planks.Count;
                                item.Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                item.Slab = new Slab("Scaffold_F"){ IfcTag ="Scaffold_F" };
                            }

                            // A null or empty rod result becomes an empty array.
                            kalasaraçubuklar = kalasaraçubuklar?.Length > 0
                                                   ? kalasaraçubuklar
                                                   : new Frame[0];
                            foreach (var item in kalasaraçubuklar)
                            {
                                item.StructureGroup = this;
                            } 
                            this.AddChildRange(plates);
                            // One SteelDeck per clipped piece goes into EffectiveAreas; it gets an
                            // area only when both rods below are kept.
                            SteelDeck dk = new SteelDeck();
                            this.EffectiveAreas.Add(dk);
                            {
                                // In createçelikkalas's list order the first two rods are k1 and
                                // k1alt; reading index 1 needs at least two rods.
                                var mf = kalasaraçubuklar[0];
                                var mf1 = kalasaraçubuklar[1];
                                mf.StructureGroup = this;
                                mf1.StructureGroup = this;
                                // A rod counts as short only when StepLength is exactly 1 and the
                                // rod is shorter than 1. If either rod is short, neither is added
                                // and the deck gets no area.
                                bool tskitle = (this.StepLength == 1 && mf.Length < 1);
                                bool tskitle1 = (this.StepLength == 1 && mf1.Length < 1);
                               

                                if (tskitle == false &&tskitle1 == false)
                                {
                                    mf.Wall = (Wall)new IfcUnknown( ScaffoldPlank.IfcDefaultName){ IfcTag ="Scaffold_F" };
                                    this.AddChild(mf);

                                    var mp1 = mf.Position.BasePosition;
                                    var mp2 = mf.Position.LastPosition;
                                    mf1.Wall = (Wall)new IfcUnknown( ScaffoldPlank.IfcDefaultName){ IfcTag ="Scaffold_F" };
                                    this.AddChild(mf1);

                                    var mp3 = mf1.Position.LastPosition;
                                    var mp4 = mf1.Position.BasePosition;
                                    // The corners follow mf base, mf end, mf1 end, mf1 base, which
                                    // is p15, p13, p13_up, p15_up from createçelikkalas.
                                    dk.setArea(mp1, mp2, mp3, mp4);
                                }
                            }
                        }

                        // Ahşap without wood plank frames builds plates through createçelikkalas,
                        // lowered by SL.
                        if (this.SurfaceType == ScaffoldSurfaceType.Ahşap
                            && this.IsCreateWoodKalas == false)
                        {
                            var p10 = edgepasag.Segments[j].Begin;
                            // For the last segment the directions come from the segment itself,
                            // since there is no next one.
                            var n1 = j==edgepasag.Segments.Count-1? edgepasag.Segments[j].TrDirection.GetMultiply(-0.1f)
                                : edgepasag.Segments[j + 1].TrDirection.GetMultiply(-0.1f);
                            var n2 = j==edgepasag.Segments.Count-1? edgepasag.Segments[j].TrDirection.GetMultiply(0.1f)
                                : edgepasag.Segments[j + 1].TrDirection.GetMultiply(0.1f);
                            // SL is 1 for a walkway narrower than 0.9 and 0.75 otherwise. Every
                            // corner except p32 is lowered by it.
                            var SL = this.YurumeYoluGenişliği < 0.9f ? 1f : 0.75f;

                            // p41 starts from the segment's Begin point, not from a clipped point.
                            var p41 = p10.Plus(n1);

                            var p12 = bnz[0].Translate(new Vector3d(0, 0, -SL));
                            var p22 = bnz[1].Translate(new Vector3d(0, 0, -SL));
                            var p32 = bnz[1].Plus(n2);
                            var p42 = p41.Translate(new Vector3d(0, 0, -SL));
                            
                            // createfirst is set only for the first segment, on its first two
                            // levels.
                            var framesec1 = this.createçelikkalas(p12, p22, p32, p42, out var plates, out var kalasaraçubuklar,
                                (j == 0) && (i < 2));
                            {
                                this.AddChildRange(framesec1.ToList());
                            }
                            plates = plates?.Length > 0 ? plates : new SteelPlate[0];
                            foreach (var item in plates)
                            {
                                item.StructureGroup = this;
                                this.planks.Add(item.CenterPoint, this.planks.Count);
                                item.PlankId = this.planks.Count;
                                item.Wall = (Wall)new IfcUnknown( ScaffoldPlank.IfcDefaultName){ IfcTag ="Scaffold_F" };
                                item.Slab = (Slab)new IfcUnknown( Slab.IfcDefaultName){ IfcTag ="Scaffold_F" };
                            }

                            kalasaraçubuklar = kalasaraçubuklar?.Length > 0
                                                   ? kalasaraçubuklar
                                                   : new Frame[0];
                            foreach (var item in kalasaraçubuklar)
                            {
                                item.StructureGroup = this;
                            }
                            // Here the rods are added to the group directly, together with the
                            // plates.
                            this.AddChildRange(kalasaraçubuklar);
                            this.AddChildRange(plates);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds frames around the quadrilateral p1-p2-p3-p4 with the fixed 0.03, 0.05 and 0.07
        /// arguments, each named after Scaffold.ScaffoldPlank with a trailing underscore. Without
        /// createfirst, the p1 to p2 side is left out and three frames come back instead of four.
        /// </summary>
        private Frame[] createahşapkalas(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, bool createfirst)
        {
            var arr = new List<Frame>();
            if (createfirst == true)
            {
                var frm1 = p1.CreateFrame(p2, 0.03f, 0.05f, 0.07f);
                frm1.Name = $"{Scaffold.ScaffoldPlank}_"; 
                arr.Add(frm1);
            }
            var frm2 = p2.CreateFrame(p3, 0.03f, 0.05f, 0.07f);
            frm2.Name = $"{Scaffold.ScaffoldPlank}_"; 
            arr.Add(frm2);
           
            var frm3 = p3.CreateFrame(p4, 0.03f, 0.05f, 0.07f);
            frm3.Name = $"{Scaffold.ScaffoldPlank}_"; 
            arr.Add(frm3);
            
            var frm4 = p4.CreateFrame(p1, 0.03f, 0.05f, 0.07f);
            frm4.Name = $"{Scaffold.ScaffoldPlank}_"; 
            arr.Add(frm4);
            
            return arr.ToArray();
        }

        public float YurumeYoluGenişliği { get; set; }

        private Frame[] createçelikkalas(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4,
            out SteelPlate[] plates,
            out Frame[] kalasaraçubuklar,
            bool createfirst)
        {
            var gen = this.YurumeYoluGenişliği;
            var bn = p2.GetDistanceTo(p3);
            // genpre1 needs a walkway narrower than 0.9 and a p2-p3 distance of exactly 1.0; any
            // other distance uses the general offsets.
            var genpre1 = (gen < 0.9f && bn == 1.0f);
            // bnhor is the walkway width less 0.6 for genpre1, or less 0.65 otherwise. Walkway 0.8
            // with distance 1.0 gives 0.2 and n1 = (0.1, 0, -1.9); walkway 1.0 gives 0.35 and n1 =
            // (0.175, 0, 0.7).
            var bnhor = (genpre1 == true) ? gen - 0.6f : gen - 0.65f;
            var n1 = genpre1 == true
                ? new Vector3d(bnhor*0.5f, 0, -2.0f + (bnhor*0.5f))
                : new Vector3d(bnhor*0.5f, 0, 1.7f - gen) ;
            var tkl = 5;
            // tk is five TekmelikKalınlığı and fl is TekmelikYuksekliği less seven of them, so tk
            // + fl equals TekmelikYuksekliği less two thicknesses. Thickness 0.02 and height 0.15
            // give tk 0.1 and fl 0.01.
            var tk = this.TekmelikKalınlığı * tkl;
            var fl = this.TekmelikYuksekliği - (this.TekmelikKalınlığı * 2 + tk);
            // The Z of n2 comes to TekmelikYuksekliği - 2 * TekmelikKalınlığı - 0.4, minus gen in
            // the general case or minus half of bnhor for genpre1. With 0.15, 0.02 and walkway 1.0
            // that is 0.11 - 0.4 - 1.0 = -1.29.
            var n2 = genpre1 == true
                ? new Vector3d(bnhor*0.5f, 0, 1.6f + tk + fl - 2 - (bnhor*0.5f))
                : new Vector3d(bnhor*0.5f, 0, 1.6f + tk + fl - 2 - gen) ;
            // palateher is passed to GetHorizontalPlates and is also the vertical drop from each
            // point to its _up partner.
            var palateher = 0.15f;
            // prelen is 0.05 for genpre1 and 0.25 otherwise; it is added to Z in bn1 and in p14
            // and p14_up.
            var prelen = genpre1 ? 0.05f : 0.25f;
            var wd = bn + new Vector3d(0, 0, 0).GetMultiply(2);
            var bn1 = genpre1
                          ? new Vector3d(0.0215f, 0.01f, p2.Z + prelen)
                          : new Vector3d(0.0215f, 0.01f, p2.Z + prelen);
            var p11 = p1.Translate(n1);
            var p21 = p2.Translate(n1);
            var p31 = p3.Translate(n2);
            var p41 = p4.Translate(n2);
            // The plates span p1 and p2 moved by n1, and p3 and p4 moved by n2.
            plates = p11.GetHorizontalPlates(p21, p31, p41, palateher);
            var p12 = p11.Plus(bn1);
            var p12_up = p11.Plus(bn1).Translate(0, 0, -palateher);
            var p13 = p12.Plus(wd);
            var p13_up = p12_up.Plus(wd);
            var p14 = p41.Translate(new Vector3d(0.0215f, 0.01f, prelen));
            var p14_up = p31.Translate(new Vector3d(0.0215f, 0.01f, prelen)).Translate(0, 0, -palateher);
            // p22, the local function at the end, passes two lines to
            // Vector3d.GetMidOfLineVector3d; the p15 and p121 points come from lines through the
            // plate's corners and their offsets.
            var p15 = p22(p11, p12, p13, p14);
            var p15_up = p22(p11, p12, p13, p14_up);
            var p121 = p22(p11, p21, p14, p12);
            var p121_up = p22(p11, p21, p14_up, p12_up);
            var p14h = new Vector3d(p15.X, 0, p15.Z);
            var p14h_up = new Vector3d(p15_up.X, 0, p15_up.Z);
            // With uniform spacing and a walkway of at least 0.9, k2, k32, k4 and k5 and their alt
            // partners are not built.
            bool iffullcheck = (IsNonUniformDistance == false && this.YurumeYoluGenişliği >= 0.9f);
            var k1 = p15.CreateFrame(p13,  0.1f);
            var k1alt = p15_up.CreateFrame(p13_up,0.1f);
        
            var k2 = (iffullcheck == false)?p121.CreateFrame(p15, 0.1f):null; 
            var k2alt = (iffullcheck == false) ? p121_up.CreateFrame(p15_up, 0.1f) : null; 
            var k3 = p121.CreateFrame(p13, 0.1f);
            var k3alt = p121_up.CreateFrame(p13_up, 0.1f);
            var k32 = (iffullcheck == false) ?p14h.CreateFrame(p15, 0.1f):null; 
            var k32alt = (iffullcheck == false) ? p14h_up.CreateFrame(p15_up, 0.1f) : null;
            var k33 = p13.Translate(new Vector3d(0.06f, 0,0)).CreateFrame(p13.Translate(new Vector3d(0.06f ,0, -bn)), 0.1f);
            var k33alt = p13_up.Translate(new Vector3d(0.06f, 0,0)).CreateFrame(p13_up.Translate(new Vector3d(0.06f ,0, -bn)), 0.1f);
            var k34 = p121.CreateFrame(p121.Translate(new Vector3d(0.25f ,0, 0)).Translate(0, -0.10f, 0), 0.1f);
            var k34alt = p121_up.CreateFrame(p121_up.Translate(new Vector3d(0.25f ,0, 0)).Translate(0, -0.10f, 0), 0.1f);
            var k4 = (iffullcheck == false) ?p14h.CreateFrame(p14.Translate(new Vector3d(0.25f ,0, 0)).Translate(0, 0.10f, 0),0.1f):null; 
            var k4alt = (iffullcheck == false) ? p14h_up.CreateFrame(p14_up.Translate(new Vector3d(0.25f ,0, 0)).Translate(0, 0.10f, 0), 0.1f) : null;
            var k5 =( iffullcheck == false) ?p12.Plus(new Vector3d(0.25f, 0, 0)).CreateFrame(p14.Translate(new Vector3d(0.25f ,0, 0)), 0.1f) : null;
            var k5alt = (iffullcheck == false) ? p12_up.Plus(new Vector3d(0.25f, 0, 0)).CreateFrame(p14_up.Translate(new Vector3d(0.25f ,0, 0)), 0.1f) : null;
            // k6 and k6alt are built only while the distance from p21 to p31 is below 1.4.
            var k6 = ((p31-p21).GetLength()<1.4f) ? p14.Translate(new Vector3d(0, 0, 0.15f)).CreateFrame(p14h.Translate(new Vector3d(0, 0, 0.15f)), 0.1f):null;
            var k6alt = ((p31-p21).GetLength()<1.4f) ? p14_up.Translate(new Vector3d(0, 0, 0.15f)).CreateFrame(p14h_up.Translate(new Vector3d(0, 0, 0.15f)), 0.1f) : null;
            var list = new List<Frame>(new [] {k1,k1alt,k2,k2alt,k3,k3alt,k32,k32alt,k33,k33alt,k34,k34alt,k4,k4alt, k5,k5alt,k6,k6alt});
            // The null entries left by skipped rods are removed, so the rod count depends on these
            // conditions.
            if (list.Any(c=>c == null))
            {
                list.RemoveAll(c => c == null);
            }
            kalasaraçubuklar = list.ToArray();
            // createfirst adds a second set of plates between the X offsets -0.7 and -0.25 from p1
            // and p2, passing 0.05 to GetHorizontalPlates, with its own rods; both are appended to
            // the out arrays.
            if (createfirst == true)
            {
                var n3 = new Vector3d(-0.7f, 0, 0);
                var n4 = new Vector3d(-0.25f, 0, 0);
                var p31_d = p1.Translate(n3);
                var p41_d = p2.Translate(n3);
                var p31_d_up = p1.Translate(n4);
                var p41_d_up = p2.Translate(n4);
                var plates_d = p31_d.GetHorizontalPlates(p41_d, p41_d_up, p31_d_up, 0.05f);
                var p121_d = p31_d.Plus(bn1);
                var p121_d_up = p31_d_up.Plus(bn1);
                var p131_d = p121_d.Plus(wd);
                var p131_d_up = p121_d_up.Plus(wd);
                var p14_d = p41_d_up.Translate(new Vector3d(0.0215f, 0.01f, prelen));
                var p14_d_up = p41_d.Translate(new Vector3d(0.0215f, 0.01f, prelen));
                var p15_d = p22(p31_d, p121_d, p131_d, p14_d);
                var p15_d_up = p22(p31_d, p121_d, p131_d, p14_d_up);
                var p121_2_d = p22(p31_d, p41_d, p14_d, p121_d);
                var p121_2_d_up = p22(p31_d, p41_d, p14_d_up, p121_d_up);
                var p14h_d = new Vector3d(p15_d.X, 0, p15_d.Z);
                var p14h_d_up = new Vector3d(p15_d_up.X, 0, p15_d_up.Z);
                var k1_d = p15_d.CreateFrame(p131_d, 0.1f);
                var k1d_d_up = p15_d_up.CreateFrame(p131_d_up, 0.1f);
                var k2_d = p121_2_d.CreateFrame(p15_d, 0.1f);
                var k2d_d_up = p121_2_d_up.CreateFrame(p15_d_up, 0.1f);
                var k3_d = p121_2_d.CreateFrame(p131_d, 0.1f);
                var k3d_d_up = p121_2_d_up.CreateFrame(p131_d_up, 0.1f);
                var k32_d = p14h_d.CreateFrame(p15_d, 0.1f);
                var k32d_d_up = p14h_d_up.CreateFrame(p15_d_up, 0.1f);

                var k4_d = p14h_d.CreateFrame(
                    p14_d.Translate(new Vector3d(0.25f, 0, 0)).Translate(0, 0.10f, 0),
                    0.1f);
                var k4d_d_up = p14h_d_up.CreateFrame(
                    p14_d_up.Translate(new Vector3d(0.25f, 0, 0)).Translate(0, 0.10f, 0),
                    0.1f);
                var k5_d = p131_d.Plus(new Vector3d(0.25f, 0, 0)).CreateFrame(
                    p14_d.Translate(new Vector3d(0.25f, 0, 0)),
                    0.1f);
                var k5d_d_up = p131_d_up.Plus(new Vector3d(0.25f, 0, 0)).CreateFrame(
                    p14_d_up.Translate(new Vector3d(0.25f, 0, 0)),
                    0.1f);
                var k6_d = p14_d.Translate(new Vector3d(0, 0, 0.15f)).CreateFrame(
                    p14h_d.Translate(
                        new Vector3d(
                            0,
                            0,
                            0.15f)),
                    0.1f);
                var k6d_d_up =
                    p14_d_up.Translate(new Vector3d(0, 0, 0.15f)).CreateFrame(
                        p14h_d_up.Translate(
                            new Vector3d(0, 0, 0.15f)),
                        0.1f);
                var list1 = new List<Frame>(new[] { k1_d, k1d_d_up, k2_d, k2d_d_up, k3_d, k3d_d_up, k32_d, k32d_d_up,
                    k4_d,k4d_d_up, k5_d,k5d_d_up,k6_d,k6d_d_up });
                if (list1.Any(c => c == null))
                {
                    list1.RemoveAll(c => c == null);
                }
                kalasaraçubuklar = kalasaraçubuklar.Concat(list1).ToArray();
                plates = plates.Concat(plates_d).ToArray();
            }
            // The returned frame is a single vertical one, mh long, below the midpoint of p2-p3.
            // SL is 1 for non-uniform spacing with a walkway under 0.9 and 0.75 otherwise. SL 1
            // and ColumnDikmeOfsetTop 0.2 give 0.8.
            var mid = p2.GetCenter(p3);
            var SL = (IsNonUniformDistance == true && gen < 0.9f) ? 1f : 0.75f;
            var mh = SL-this.ColumnDikmeOfsetTop;
            var mp1 = mid.Translate(0, 0, -mh);
            var mp2 = mid.Translate(0, 0, 0);
            var mf = mp2.CreateFrame(mp1,0.12f);
            // The middle frame is marked column-centred for its support position.
            mf.Position.SupportPositionType = PositionSupportType.ColumnCentered;
            
            return new[] { mf };

            Vector3d p22(Vector3d vv1, Vector3d vv2, Vector3d vv3, Vector3d vv4)
            {
                return Vector3d.GetMidOfLineVector3d(vv1.CreateLine(vv2), vv3.CreateLine(vv4));
            }
        }

        /// <summary>
        /// Used in createçelikkalas's n2 offset and in CreateSheets for its levels, plate section
        /// and plate position.
        /// </summary>
        public float TekmelikYuksekliği { get; set; }
        public float TekmelikKalınlığı { get; set; }

        private void CreateSheets()
        {
            // Only a Çelik surface with IsCreateTekmelik set gets plates here, and only on the
            // first and last passage segments.
            if (IsCreateTekmelik == true && this.SurfaceType == ScaffoldSurfaceType.Çelik)
            {
                var edges = this.EdgesPolygons.GetEdgesP3ArrayList();
                var edgepasag = edges.PassageFromCenterOfSegments();
                SplitInfo XSplit;
                XSplit = this.GetEqualInfo(this.StepLength);
                for (int j = 0; j < edgepasag.Segments.Count; j++)
                {
                    if (j == 0 || j == edgepasag.Segments.Count - 1)
                    {
                        var mielement = edgepasag.Segments[j];
                        // The section comes from Material with TekmelikKalınlığı * 100 and two
                        // values of 100.
                        var sec1 =
                            base.CreateSectionFromMaterial(this.Material, this.TekmelikKalınlığı * 100, 100, 100);
                        // Two Z entries, Height - TekmelikYuksekliği and TekmelikYuksekliği, which
                        // add up to Height.
                        var mielementarr = mielement.CreateFrameArray(
                            XSplit,
                            new SplitInfo(new[]
                            {
                                this.Height - this.TekmelikYuksekliği, this.TekmelikYuksekliği
                            }));
                        var mipoints = mielementarr.CreateSingleFrames();
                        // Midpoints are collected, points within 0.1 of each other are merged, and
                        // the rest are sorted by X. On the last segment the order is reversed, so
                        // X decreases along it.
                        var ct = mipoints.Position.GetMidPoints(3, mipoints.Begin, mipoints.End);
                        var ct2 = ct.RemoveDuplicatePoints(0.1f);
                        var ct3 = ct2.SortByX();
                        if (j == edgepasag.Segments.Count - 1)
                        {
                            ct3 = ct3.AsEnumerable().Reverse().ToList();
                        }

                        for (int i = 0; i < ct3.Count - 1; i++)
                        {
                            var p1 = ct3[i];
                            // Each point is paired with the next one. Fewer than two points run
                            // no iterations.
                            var p2 = ct3[i + 1];
                            {
                                var bend = p1.Z;
                                // s is the X distance to the next point, and the plate length is s
                                // - 0.2; points at X 0 and 2 give a 1.8 plate. bend, the first
                                // point's Z, goes into the second Translate component.
                                var s = p2.X - p1.X;
                                var h11 = 0;
                                SteelPlate plateshow = new SteelPlate(
                                    sec1.width,sec1.flans, sec1.webheight, s-0.2f,  sec1.GetSectionTypes(),
                                    this.StructureGroup,
                                    new TranslatedPositionValue(this.TekmelikKalınlığı, this.TekmelikYuksekliği)
                                    .Translate(0, bend, h11)
                                );
                                // The plate's centre text item is removed. The plate is then keyed
                                // in planks and numbered as in CreateSurface, tagged Scaffold_F,
                                // and its support types are made.
                                plateshow.AddRemove(plateshow.CenterElementTextItem);
                                this.planks.Add(plateshow.CenterPoint, this.planks.Count);
                                plateshow.PlankId = this.planks.Count;
                                plateshow.Wall = new Wall("Scaffold_F"){ IfcTag ="Scaffold_F" };
                                var fm = plateshow.CreateSupportTypes();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves through the base class only.
        /// </summary>
        public override void Move(CopyData data)
        {
            base.Move(data);
        }

        public override MoveInfo MoveInfo
        {
            get
            {
                // The move data is named Scaffold and carries StepLength, Height and the Length of
                // the first edge polygon.
                return
                    new MoveInfo(
                        "Scaffold",
                        new Vector3d(
                            this.StepLength,
                            this.Height,
                            this.EdgesPolygons.First().Length));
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
    }
}
