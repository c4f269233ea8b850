/*
 * Builds brace connections in which braces meet one or more main frames through a gusset plate,
 * and names each kind through ConnectionType. The pipe kinds fill in defaults while the gusset
 * thickness is not positive, then take or make a BraceGusset, lay PipeBracePlates on it, join each
 * plate to the gusset with a BoltPlatePlate and cut the pipe ends last through the overridable
 * CreateCut. The welded kinds run their base class's part build first and then mark the brace
 * plate it left as welded. BraceConnectionTwoSide2 takes its members in CreateConnection, stores
 * them, runs the level check and only then builds.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// Pipe-brace connection on two main frames whose gusset is reused from the plates already
    /// between the first sub-frame and the main frames, and made new only when none of them is a
    /// BraceGusset.
    /// </summary>
    public class BraceConnectionTwoFramePipe : ConnectionBraceBase
    {
        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoFramePipe() : base()
        {
         
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
       
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {

              
        }

        /// <summary>
        /// Null until SetPartsInner runs; the pipe plates, bolts and cut are all made from the
        /// plate held here, so it must be set before them.
        /// </summary>
        public BraceGusset BracePlate { get; set; }
        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // As the brace end on a pipe (BraceConnectionEndPipe): the gusset the brace shares with
            // the main frames, else the one made for the first brace; as at the two-frame joint
            // (BraceConnectionTwoFrame) it stops at the second main frame's face.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            // Findplates lists the plates between the first sub-frame and the main frames, and the
            // first BraceGusset among them is reused; InitBraceGusset is called only when there is
            // none. SubFrame must hold at least one frame, or the index throws.
            BracePlate = Findplates(SubFrame[0], mainFrame).OfType<BraceGusset>().FirstOrDefault() ?? InitBraceGusset();
            // A Chord2 that is already set is kept; otherwise the second main frame is used, and
            // ElementAtOrDefault gives null instead of throwing when there is only one main frame.
            BracePlate.Chord2 = BracePlate.Chord2 ?? mainFrame.ElementAtOrDefault(1);
            // Create runs only after Chord2 is settled, so the gusset is built with the chord it
            // will have, and the plates below are laid on the finished gusset.
            BracePlate.Create();
            // The returned array is kept, so the bolts and the cut below work on the same plates
            // that were laid here.
            PipePlates = LayPipePlates(BracePlate, false);
            // Comes after LayPipePlates because it pairs the gusset with the plates just laid.
            BoltsSubFrame = BoltPipePlates(BracePlate, PipePlates);
            // Last, because the cut is made from the pipe plates set above.
            CreateCut();
        }

        /// <summary>
        /// Cuts the pipe ends from PipePlates, so it only works once SetPartsInner has laid them; a
        /// subclass can override it to change the cut while keeping the rest of the build.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            CutPipeEnds(PipePlates);
        }

        /// <summary>
        /// A fixed identifier equal to the class name; each class in this file returns its own.
        /// </summary>
        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoFramePipe"; }
        }

        /// <summary>
        /// Base defaults first, then the gusset defaults, so where both set the same value the
        /// gusset one stands. SetPartsInner calls this while sb1GussetThickness is zero or below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float getpipeplatesedgemax()
        {
            return (float)Math.Max(-PipePlates[0].Location.y + PipePlates[0].A / 2, PipePlates[3].Location.y + PipePlates[3].A / 2);
        }

        /// <summary>
        /// Forwards to the gusset's intersection search with the frame and the nearest-end flag; a
        /// null result is passed on unchanged to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Vector3d? findplateintersectlocation(BraceGusset gussetplate , Frame frame , bool isstartnearest)
        {
            return gussetplate.FindBraceIntersectLocationOLD(frame, isstartnearest);
        }

        /// <summary>
        /// Returns the base model info as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }

    }

    /// <summary>
    /// Two-frame brace connection that does not override SetPartsInner, so its part build is
    /// BraceConnectionEnd's as inherited.
    /// </summary>
    public class BraceConnectionTwoFrame : BraceConnectionEnd
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoFrame() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
       
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {
        }

        // The brace plate, its socket and gussets and the bolt of each brace are the brace end's
        // (BraceConnectionEnd), laid on the first main frame.

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoFrame"; }
        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }



        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }



    }

    /// <summary>
    /// Bolted two-frame connection whose brace plate is switched to welded once the parts exist.
    /// </summary>
    public class BraceConnectionTwoFrameWelded : BraceConnectionTwoFrame
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoFrameWelded() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
       
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {
        }

        /// <summary>
        /// The parts of the bolted kind, its brace plate then welded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Must come first, since SetIsWelded acts on the BracePlate that the inherited build
            // leaves.
            base.SetPartsInner();
            {
                // The flag is set after the parts are built, not before, so the plate keeps the
                // geometry it was given and only changes to welded.
                this.BracePlate.SetIsWelded( true);
            }
        }

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoFrameWelded"; }
        }


        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }


        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }



    }

    public partial class BraceConnectionTwoSide2Welded : BraceConnectionTwoSide2
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoSide2Welded() : base()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
       
            return true;
        }

        /// <summary>
        /// The parts of the bolted kind, its brace plate then welded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Same order as the two-frame welded kind: the inherited build of
            // BraceConnectionTwoSide2 runs, then the plate it leaves is marked welded; if that
            // plate is null, this call throws.
            base.SetPartsInner();
            {
                this.BracePlate.SetIsWelded( true);
            }
        }

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoSide2Welded"; }
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }




    }


    public partial class BraceConnectionEndPipe : ConnectionBraceBase
    {
        /// <summary>
        /// Does no setup; the frames are read only when SetPartsInner runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionEndPipe()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {

        }

        /// <summary>
        /// Chosen in SetPartsInner, either from the initial brace's gusset candidates or from the
        /// plates between this brace and the main frames.
        /// </summary>
        public BraceGusset BracePlate { get; set; }
        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // A thickness of zero or below means defaults were never applied; for example 0 leads
            // to SetDefaults, while 8 keeps the value that was set.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            // Runs before the branch for both kinds of brace, and its return value is not kept
            // here.
            InitBraceGusset();
            if (IsFirstBrace)
            {
                // The first candidate is used; if it is not a BraceGusset, the cast gives null and
                // BracePlate.Create below throws. The list must hold at least one entry.
                BracePlate = base.PossibleGussetsOfInitBrace[0] as BraceGusset;
            }
            else
            {
                // A later brace takes the first plate Findplates returns for this brace and the
                // main frames, rather than getting a plate of its own; an empty result makes the
                // index throw.
                var gussetplates = base.Findplates(this.BraceFrame, this.mainFrame);

                BracePlate = gussetplates[0] as BraceGusset;

            }

            // Each brace's plate on the gusset's face, bolted through both; the brace ends there.
            BracePlate.Create();
            PipePlates = LayPipePlates(BracePlate, false);
            BoltsSubFrame = BoltPipePlates(BracePlate, PipePlates);
            // Same order as the two-frame pipe kind: gusset made, plates laid, bolts placed, ends
            // cut last.
            CreateCut();
        }

        /// <summary>
        /// Run last by SetPartsInner over the plates it has just laid; a subclass can override it
        /// to change the cut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            CutPipeEnds(PipePlates);
        }

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionEndPipe"; }
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float getpipeplatesedgemax()
        {
            return (float)Math.Max(-PipePlates[0].Location.y + PipePlates[0].A / 2, PipePlates[3].Location.y + PipePlates[3].A / 2);
        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Vector3d? findplateintersectlocation(BraceGusset gussetplate, Frame frame, bool isstartnearest)
        {
            return gussetplate.FindBraceIntersectLocationOLD(frame, isstartnearest);
        }

        /// <summary>
        /// Base defaults, then the gusset defaults, which stand where the two overlap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }
    }

    /// <summary>
    /// Pipe braces from both sides of one main frame on a single gusset that this class builds
    /// itself, adding every part to Parts directly.
    /// </summary>
    public class BraceConnectionTwoSidePipe : ConnectionBraceTwoSideBase
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoSidePipe() : base()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {

        }


        /// <summary>
        /// The gusset is shared by both sides and is made anew on each SetPartsInner call.
        /// </summary>
        public BraceGusset BracePlate { get; set; }
        /// <summary>
        /// BoltsSubFrame1 and PipePlates1 match SubFrame1 index by index, and the 2-arrays match
        /// SubFrame2, since each is a Select over the one before it.
        /// </summary>
        public BoltPlatePlate[] BoltsSubFrame1 { get; set; }
        public BoltPlatePlate[] BoltsSubFrame2 { get; set; }

        public PipeBracePlate[] PipePlates1 { get; set; }
        public PipeBracePlate[] PipePlates2 { get; set; }


        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // As the brace end on a pipe (BraceConnectionEndPipe): one gusset on the main frame round
            // both sides' braces, clear of its faces for either side; each brace's plate on it, the
            // second side's on its other face (as the two-sided joint's, BraceConnectionTwoSide),
            // bolted through the two.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            // Side one's braces come before side two's, so braces[0], which anchors the gusset, is
            // the first brace of SubFrame1, or of SubFrame2 when SubFrame1 is empty; with both
            // empty the index throws.
            var braces = SubFrame1.Concat(SubFrame2).ToArray();
            // asal receives every brace, and BracePositionInterval takes the largest FaceClearance
            // over all of them, each taken at half the brace width; for example, values of 40 and
            // 55 give 55. Thickness and FrameLenght come from the socket defaults.
            BracePlate = new BraceGusset(braces[0], mainFrame[0]) { asal = braces, Thickness = sb1GussetThickness, FrameLenght = sbPlate1Height, BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(braces.Max(brace => ConnectionBraceBase.FaceClearance(mainFrame, brace, brace.Width / 2))) };
            BracePlate.Create();
            // Added before the plates and bolts, so Parts runs: gusset, side-one plates, side-two
            // plates, side-one bolts, side-two bolts, and the cuts last.
            Parts.Add(BracePlate);
            // Each plate takes HOut from sbPlate1Height and the same thickness as the gusset.
            PipePlates1 = SubFrame1.Select(brace => new PipeBracePlate(brace, BracePlate) { HOut = sbPlate1Height, Thickness = sb1GussetThickness }).ToArray();
            // The only difference from side one is ischangedir set to true.
            PipePlates2 = SubFrame2.Select(brace => new PipeBracePlate(brace, BracePlate) { HOut = sbPlate1Height, Thickness = sb1GussetThickness, ischangedir = true }).ToArray();
            // One bolt per plate, each joining that plate to the shared gusset.
            BoltsSubFrame1 = PipePlates1.Select(plate => new BoltPlatePlate(plate, BracePlate)).ToArray();
            BoltsSubFrame2 = PipePlates2.Select(plate => new BoltPlatePlate(plate, BracePlate)).ToArray();
            // Cast brings the plates to ConnectionElement so that the bolt arrays can be
            // concatenated into one sequence.
            foreach (var part in PipePlates1.Concat(PipePlates2).Cast<ConnectionElement>().Concat(BoltsSubFrame1).Concat(BoltsSubFrame2))
                Parts.Add(part);
            // Comes last, because CreateCut reads both plate arrays.
            CreateCut();
        }

        /// <summary>
        /// One cut per plate, each against the first main frame and added straight to Parts; for
        /// example, two braces on one side and three on the other give five cuts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            foreach (var plate in PipePlates1.Concat(PipePlates2))
                Parts.Add(ConnectionBraceBase.PipeEndCut(mainFrame[0], plate));
        }

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoSidePipe"; }
        }

        /// <summary>
        /// After the base defaults, the first side-one brace's GeometricSection sets the socket
        /// height and gusset thickness through SocketSizes; the first and fourth tuple items are
        /// dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            SetDefaultsBase();
            // The null-conditional chain leaves the base defaults in place when SubFrame1 is null
            // or empty, its first brace has no section, or the section is of another type.
            if (SubFrame1?.FirstOrDefault()?.ActualSection is SectionDesigner.GeometricSection section)
                (_, sbPlate1Height, sb1GussetThickness, _) = BraceConnectionEnd.SocketSizes(section);
        }

        public float FrameGussetSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 100;}
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float getpipeplatesedgemax()
        {
            return (float)Math.Max(-PipePlates1[0].Location.y + PipePlates1[0].A / 2, PipePlates1[3].Location.y + PipePlates1[3].A / 2);
        }
    }


    /// <summary>
    /// Two-sided bolted brace connection with frame-to-plate bolts for each sub-frame side and one
    /// extra frame: the parts of BraceConnectionTwoSide.
    /// </summary>
    public partial class BraceConnectionTwoSide2 : BraceConnectionTwoSide
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceConnectionTwoSide2() : base()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection( )
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
       
            return true;
        }

        /// <summary>
        /// Set by CreateConnection together with the member arrays.
        /// </summary>
        public Frame OtherFrame { get; set; }

        /// <summary>
        /// Stores the main frames, both sub-frame sides and the extra frame, then runs the level
        /// check and builds, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateConnection(Frame[] mainframe, Frame[] subframe1 , Frame[] subframe2, Frame other)
        {
            this.mainFrame = mainframe;
            this.SubFrames1 = subframe1;
            this.SubFrames2 = subframe2;
            this.OtherFrame = other;
            // Placed after the assignments so that it works on the frames just stored, and before
            // Build.
            CheckChangeLevel();
            base.Build();
        }




        // The brace plate, the sockets, the gussets and the bolts of each side are the two-sided
        // connection's (BraceConnectionTwoSide): the purlin or girt is one more main member.

        public override string ConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BraceConnectionTwoSide2"; }
        }

        /// <summary>
        /// Returns the base model info as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }





    }
}
