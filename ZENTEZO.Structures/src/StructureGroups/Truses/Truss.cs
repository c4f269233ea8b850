/*
 * Models a steel truss as a structure group spanning two columns, with a top chord, a bottom chord
 * and arrays of parts between them. CreateTruss sets Start, End and the columns, then
 * SetDependedElements lays the chords on their chord points, rebuilds the parts, turns every frame
 * axis from GetAllFrames by RotationAngle, refreshes reference points, mesh and connections, and
 * raises change notifications. Copying runs CreateCopyProperties for fresh chords, sections and
 * split data, then CreateCopy builds the copy at moved points and writes the settings again. Most
 * setters skip an unchanged value and notify; some, such as the offsets and RotationAngle, also
 * call properatialign. AlingColumn moves trusscolumn2 to points found from the offsets and gaps.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CoreApi;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.StructureGroups.Truses.Sections;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public partial class Truss:StructureGroup,IcontainSplitInfo,IAlingableFrame
    {


        #region Abstracs

        #endregion

        #region General truss (chord points and parts)

        /// <summary>
        /// A truss laid on chord points: the bottom and inner (top) chord follow their points, the
        /// parts are built between them. Chord point heights are in metres (the templates' 0.4 and
        /// 1), turned into model units by the structure's LengthScale (mm when it has none).
        /// </summary>
        protected virtual void CreteAndUpdateChord()
        {
            // Chords are laid before the parts are rebuilt, so each part's CreateArray receives
            // this truss with its chords already at their current points.
            LayChordsOnChordPoints();
            CreateTrussPart();
        }

        /// <summary>
        /// The chords that have chord points laid on them as they now are (the families' chords,
        /// without chord points, keep theirs).
        /// </summary>
        void LayChordsOnChordPoints()
        {
            var axis = TrussCurve;
            // Worked case: with no Structure, or a Structure with no LengthScale, the up direction
            // is divided by 0.001, so an up vector of length 1 becomes 1000 long and, per the note
            // above, a 0.4 m chord point height maps to 400 mm.
            var up = TrussUpDirection(axis.StartPoint, axis.EndPoint) / (Structure?.LengthScale ?? 0.001);
            TopChord.LayOnChordPoints(axis.StartPoint, axis.EndPoint, up);
            BottomChord.LayOnChordPoints(axis.StartPoint, axis.EndPoint, up);
        }

        /// <summary>
        /// Each part's CreateArray result is appended through AddParts, a null result is skipped,
        /// and a null Parts adds nothing. It only appends, so the parts list must be cleared first,
        /// as CreateTrussPart does.
        /// </summary>
        protected internal virtual void CreateTrussPartInner()
        {
            // Parts decides what is built; this truss's own parts list only receives the results.
            foreach (var part in Parts ?? new GeneralTrusses.GeneralTrussPart[0])
            {
                var array = part.CreateArray(this);
                if (array != null)
                    AddParts(array);
            }
        }

        /// <summary>
        /// The base reports both end verticals as visible; a derived truss can override this to
        /// hide either one.
        /// </summary>
        protected virtual void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = true;
            lastvisible = true;
        }

        /// <summary>
        /// A truss on chord points takes its slope from its points.
        /// </summary>
        protected virtual void SetSlope(double slopeangle)
        {
            // Writes the field directly, so unlike the SlopeAngle setter it skips the equality
            // check and raises no change notification; the double is narrowed to float.
            this.slopeangle = (float)slopeangle;
        }

        #endregion


        #region Fields


        /// <summary>
        /// Steel material of the truss; the constructor sets it to S235J2G3 and both copy methods
        /// carry it over.
        /// </summary>
        Materials.FrameSteelMaterial material;

        internal bool isenableautoslopeangle;
        protected float slopeangle;
        /// <summary>
        /// The two columns the truss spans between. AlingColumn moves trusscolumn2 with
        /// trusscolumn1 as its partner, and getoutofplane builds its start points on trusscolumn2
        /// and its end points on trusscolumn1. The constructor gives each a new SteelColumn;
        /// CreateTruss replaces both.
        /// </summary>
        Column trusscolumn2, trusscolumn1;
       
        /// <summary>
        /// Three offset sets follow (diagonal, diagonal2 and x), each an offset value, an enable
        /// flag and a side flag; both copy methods carry all nine and IsSame compares them.
        /// </summary>
        internal float splitpointofset_diagonal;
        internal bool issplitofsetenablediagonal;
        internal bool issplitpfsetside;

        internal float splitpointofset_diagonal2;
        internal bool issplitofsetenablediagonal2;
        internal bool issplitpfsetside2;

        internal float splitpointofset_x;
        internal bool issplitofsetenablediagonalx;
        internal bool issplitpfsetsidex;
        internal bool isaddaraeleman;

        // A new truss's chords and members take the catalogue's default I section (its first row),
        // as the group sections take their default parts; each selector holds its own copy.
        protected ChordSection sectiontopchord = new ChordSection(FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD());
        protected ChordSection sectionbottomchord = new ChordSection(FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD());
        protected VerticalDiagonalSection sectionvertical = new VerticalDiagonalSection(FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD());
        protected VerticalDiagonalSection sectiondiagonal = new VerticalDiagonalSection(FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD());
        /// <summary>
        /// Extra chords beyond top and bottom, set only through SetChord.
        /// </summary>
        Chord[] OtherChords;
       

        internal bool isfirstverticalvisible, islastverticalvisible;

        /// <summary>
        /// Lookup keys shared by every truss, filled once by the static constructor.
        /// </summary>
        protected static string TopChordKey;
        protected static string BottomChordKey;
        protected static string VerticalKey;
        protected static string DiagonalKey;
        protected static string OtherKey;
        protected static string ModifyFrameKey;

        internal ArcDirection arcdirection;
        /// <summary>
        /// Arc radii; setting either to a nonzero value while ArcDirection is not No resets
        /// slopeangle to 0.
        /// </summary>
        protected float topradius, bottomradius;
        public bool oldtruss;

        /// <summary>
        /// Each truss starts with its own empty chords; SetChord or the TopChord and BottomChord
        /// setters can replace them with outside instances.
        /// </summary>
        Chord topchord = new Chord();
        Chord bottomchord = new Chord();
        /// <summary>
        /// Built parts; CreateTrussPart clears it and CreateTrussPartInner refills it through
        /// AddParts.
        /// </summary>
        internal List<ArrayFrame> parts = new List<ArrayFrame>();
        internal float solyagmurolukmesafesi;
        internal float sagyagmurolukmesafesi;
        protected TrussAlingType startaling;
        protected TrussAlingType endaling;
        /// <summary>
        /// The split settings start with N set to 4.
        /// </summary>
        SplitInfo splitinfo = new SplitInfo() { N = 4 };
        /// <summary>
        /// Stays null until GussetPlateThickness is set.
        /// </summary>
        float? gussetplatethickness;
        float verticalofset;
        float ofset2;
        float ofset3;
        float rotationangle;
        float startd1;
        float startd2;
        float startd3;
        float endd1;
        float endd2;
        float endd3;
        float chordofset1;
        float chordofset2;
        internal float topchordplaninstartofset;
        internal float topchordplaninendofset;
        internal float bottomchordplaninstartofset;
        internal float bottomchordplaninendofset;
        internal float sideofset1;
        internal float sideofset2;
        bool flipv2;
        bool flipv3;
        TrussVerticalDock verticaldock;
        internal BraceFrameAlingType planeoutmainaling;
        internal PlaneAlingType planeoutaling;
        internal float planeoutofset;


        #endregion

               static Truss()
        {
            // TopChordKey and BottomChordKey take the property names "TopChord" and "BottomChord"
            // through nameof, so renaming those properties changes the keys as well.
            TopChordKey = nameof(TopChord);
            BottomChordKey = nameof(BottomChord);
            VerticalKey = "Vertical";
            DiagonalKey = "Diagonal";
            OtherKey = "Other";
            ModifyFrameKey = "Modify";
        }

        #region Ctr

        /// <summary>
        /// Runs after the base constructor; the two fresh columns keep the column fields non-null
        /// until CreateTruss brings the real ones, which getoutofplane and calculate_lokal_ofset
        /// dereference directly.
        /// </summary>
        public Truss():base()
        {
            trusscolumn1 = new SteelColumn();
            trusscolumn2 = new SteelColumn();
            material = Materials.FrameSteelMaterial.S235J2G3;
        }
        #endregion


        #region Poperties



        internal bool ischangedigonalframedirleftright;
        internal bool ischangeverticalframedirleftright;
        public override string MenuGroupType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// Creates nothing for a truss.
        /// </summary>
        internal override void CreateSampleElement()
        {
            
        }
        internal override bool IsVisibleForMenü()
        {
            // Returns true in every case.
            return true;
        }
        /// <summary>
        /// Same pattern as most setters here: assigning the current value returns at once with no
        /// notification, and only a real change raises OnPropertyChanged; the truss itself is not
        /// rebuilt.
        /// </summary>
        public Materials.FrameSteelMaterial Material { get => material;
            set
            {
                if (material == value) return;
                material = value;
                OnPropertyChanged();
            }
        }
     
        public bool IsEnableAutoSlopeAngle { get => isenableautoslopeangle;
            set
            {
                if (isenableautoslopeangle == value) return;
                isenableautoslopeangle = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The setter only stores and notifies; SetSlope, TopRadius and BottomRadius write the
        /// field without notifying.
        /// </summary>
        public float SlopeAngle { get => slopeangle;
            set
            {
                if (slopeangle == value) return;
                slopeangle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slope as the tangent of SlopeAngle: 45° reads 1.0, and writing 0.5 stores atan(0.5),
        /// about 26.57°, through the SlopeAngle setter so the change is notified.
        /// </summary>
        public float SlopeYuzde { get => (float)Math.Tan((double)MathHelp.DegreeToRadian(slopeangle)); set => SlopeAngle=MathHelp.RadianToDegree(MathF.Atan(value)); }
        /// <summary>
        /// The base returns "Truss"; derived trusses override it with their own type name.
        /// </summary>
        public virtual string TrussType { get => "Truss"; }

        /// <summary>
        /// Swapping a column only stores and notifies; chords, parts and frames stay where they
        /// were until the truss is laid again.
        /// </summary>
        public Column Column1 { get => trusscolumn1;
            set
            {
                if (trusscolumn1 == value) return;
                trusscolumn1 = value;
                OnPropertyChanged();
            }
        }
        public Column Column2 { get => trusscolumn2;
            set
            {
                if (trusscolumn2 == value) return;
                trusscolumn2 = value;
                OnPropertyChanged();
            }
        }

        #endregion
        #region Methodes.Copy
        /// <summary>
        /// Runs base.CreateCopyProperties, which must return a Truss for the cast to succeed, then
        /// writes this truss's settings straight into the copy's fields, so no setter runs and no
        /// notification or alignment happens on the copy.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            var instance = (Truss)base.CreateCopyProperties();
            // The clone shares this truss's chords and parts: the copy gets its own to lay anew.
            ReflectionManager.CloneTo(topchord, instance.topchord = new Chord());
            ReflectionManager.CloneTo(bottomchord, instance.bottomchord = new Chord());
            // Chord points are replaced by arrays made from each point's CreateCopy; a null point
            // array stays null through the ?. operator.
            instance.topchord.ChordPoints = topchord.ChordPoints?.Select(p => p.CreateCopy()).ToArray();
            instance.bottomchord.ChordPoints = bottomchord.ChordPoints?.Select(p => p.CreateCopy()).ToArray();
            // The copy starts with no parts; they are rebuilt when CreateTruss runs
            // SetDependedElements on it.
            instance.parts = new List<ArrayFrame>();
            instance.material =Material;
            instance.isenableautoslopeangle = isenableautoslopeangle;
            instance.slopeangle = slopeangle;

            instance.issplitpfsetside = issplitpfsetside;
            instance.splitpointofset_diagonal = splitpointofset_diagonal;
            instance.issplitofsetenablediagonal = issplitofsetenablediagonal;

            instance.issplitpfsetside2 = issplitpfsetside2;
            instance.splitpointofset_diagonal2 = splitpointofset_diagonal2;
            instance.issplitofsetenablediagonal2 = issplitofsetenablediagonal2;

            instance.issplitpfsetsidex = issplitpfsetsidex;
            instance.splitpointofset_x = splitpointofset_x;
            instance.issplitofsetenablediagonalx = issplitofsetenablediagonalx;

            // Sections are copied through CreateCopy; a null section stays null on the copy.
            instance.sectiontopchord=SectionTopChord?.CreateCopy();
            instance.sectionbottomchord=SectionBottomChord?.CreateCopy();

            instance.sectionvertical=SectionVertical?.CreateCopy();
            instance.sectiondiagonal=SectionDiagonal?.CreateCopy();

            instance.isfirstverticalvisible = isfirstverticalvisible;
            instance.islastverticalvisible = islastverticalvisible;

            instance.arcdirection = arcdirection;
            instance.topradius = topradius;
            instance.bottomradius = bottomradius;
            instance.ischangeverticalframedirleftright = ischangeverticalframedirleftright;
            instance.ischangedigonalframedirleftright = ischangedigonalframedirleftright;
            instance.oldtruss = oldtruss;
            instance.startaling = startaling;
            instance.endaling = endaling;
            instance.solyagmurolukmesafesi = solyagmurolukmesafesi;
            instance.sagyagmurolukmesafesi = sagyagmurolukmesafesi;
            instance.isaddaraeleman = isaddaraeleman;
            instance.verticaldock=verticaldock;
            // The split data goes into a fresh SplitInfo, which CreateCopy later clones into
            // again.
            ReflectionManager.CloneTo(splitinfodata, instance.splitinfodata = new SplitInfo());

            return instance;
        }
        /// <summary>
        /// Builds the copy's geometry first between this truss's points moved by the copy. The
        /// settings are then written again, so that setters calling properatialign act on an
        /// existing truss.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var temptruss = (Truss)CreateCopyProperties();
            // MovePoint is applied to StartPoint and EndPoint, which a derived truss may report
            // differently from Start and End.
            temptruss.CreateTruss(data.MovePoint(StartPoint), data.MovePoint(EndPoint));
            temptruss.material = material;
            temptruss.isenableautoslopeangle = isenableautoslopeangle;
            temptruss.slopeangle = slopeangle;

            temptruss.issplitpfsetside = issplitpfsetside;
            temptruss.splitpointofset_diagonal = splitpointofset_diagonal;
            temptruss.issplitofsetenablediagonal = issplitofsetenablediagonal;

            temptruss.issplitpfsetside2 = issplitpfsetside2;
            temptruss.splitpointofset_diagonal2 = splitpointofset_diagonal2;
            temptruss.issplitofsetenablediagonal2 = issplitofsetenablediagonal2;

            temptruss.issplitpfsetsidex = issplitpfsetsidex;
            temptruss.splitpointofset_x = splitpointofset_x;
            temptruss.issplitofsetenablediagonalx = issplitofsetenablediagonalx;

            // The top chord section goes into its field while the other three pass through their
            // setters and notify; each section is its own CreateCopy.
            temptruss.sectiontopchord =SectionTopChord.CreateCopy();
            temptruss.SectionBottomChord = SectionBottomChord.CreateCopy();
            temptruss.SectionVertical = SectionVertical.CreateCopy();
            temptruss.SectionDiagonal = SectionDiagonal.CreateCopy();

            temptruss.isfirstverticalvisible = isfirstverticalvisible;
            temptruss.islastverticalvisible = islastverticalvisible;

            temptruss.arcdirection = arcdirection;
            temptruss.topradius = topradius;
            temptruss.slopeangle = slopeangle;

            temptruss.ischangeverticalframedirleftright = ischangeverticalframedirleftright;
            temptruss.ischangedigonalframedirleftright = ischangedigonalframedirleftright;
            temptruss.oldtruss = oldtruss;
            // These setters realign the copy only when the source value differs from the copy's
            // current field, so equal values cost no realignment.
            temptruss.ChordOfset1 = ChordOfset1;
            temptruss.ChordOfset2 = ChordOfset2;
            temptruss.topchordplaninstartofset = topchordplaninstartofset;
            temptruss.topchordplaninendofset = topchordplaninendofset;
            temptruss.bottomchordplaninstartofset = bottomchordplaninstartofset;
            temptruss.bottomchordplaninendofset = bottomchordplaninendofset;


            temptruss.BottomRadius = BottomRadius;
            temptruss.StartAling = startaling;
            temptruss.EndAling = endaling;
            temptruss.StartD1 = StartD1;
            temptruss.StartD2 = StartD2;
            // Verticalofset and Ofset2 skip a negative source and keep the copy's value; EndD3
            // realigns on every assignment, equal or not.
            temptruss.Verticalofset = Verticalofset;
            temptruss.EndD1 = EndD1;
            temptruss.EndD2 = EndD2;
            temptruss.EndD3 = EndD3;
            temptruss.RotationAngle = RotationAngle;
            temptruss.Ofset2 = Ofset2;
            
            temptruss.SideOfset1 = SideOfset1;
            temptruss.SideOfset2 = SideOfset2;
            // Reference points are refreshed after the start, end and side offsets are in place.
            temptruss.UpdateReferencePoints();
            temptruss.SolYagmurOlukMesafesi = SolYagmurOlukMesafesi;
            temptruss.SagYagmurOlukMesafesi = SagYagmurOlukMesafesi;
            temptruss.isaddaraeleman = isaddaraeleman;
            temptruss.verticaldock=verticaldock;
            // Clones into the copy's existing split data object, the one CreateCopyProperties
            // made.
            ReflectionManager.CloneTo(splitinfodata, temptruss.splitinfodata);
            // Hands the new truss to the copy operation's data before returning it.
            data.SetNewGroup(temptruss);
            return temptruss;
        }


        public override void Move(CopyData data)
        {
            // Tendon references are moved and assigned back to their frames before base.Move moves
            // the group; frames without one are skipped.
            foreach (var frame in GetAllFrames())
            {
                var tendern = frame.TendonReference;
                if (tendern != null)
                {
                    tendern.Move(data);
                    frame.TendonReference = tendern;
                }
            }
            base.Move(data);
        }
        /// <summary>
        /// Empty in the base class; derived trusses can override it.
        /// </summary>
        protected virtual void AlingAxisForCopyTransform(MatrixDG matrix, FrameAxis hedefaxis)
        {

        }




        #endregion
        #region Methodes.Move

        /// <summary>
        /// Returns null, so this truss offers no MoveInfo.
        /// </summary>
        public override MoveInfo MoveInfo { get=>null; }
        #endregion


        public override bool IsSame(StructureGroup element)
        {
            if (!base.IsSame(element)) return false;
            // If element is not a Truss but base.IsSame returned true, the cast throws
            // InvalidCastException.
            var truss = (Truss)element;
            // Floats are compared with exact ==, so 0.1 and 0.1000001 count as different; sections
            // and split data use == as their own types define it.
            return Material == truss.Material &&
                truss.isenableautoslopeangle == isenableautoslopeangle &&
                slopeangle == truss.slopeangle&&
                truss.splitpointofset_diagonal == splitpointofset_diagonal &&
                truss.issplitofsetenablediagonal == issplitofsetenablediagonal &&
                truss.issplitpfsetside == issplitpfsetside &&

                truss.splitpointofset_diagonal2 == splitpointofset_diagonal2 &&
                truss.issplitofsetenablediagonal2 == issplitofsetenablediagonal2 &&
                truss.issplitpfsetside2 == issplitpfsetside2 &&

                truss.splitpointofset_x == splitpointofset_x &&
                truss.issplitofsetenablediagonalx == issplitofsetenablediagonalx &&
                truss.issplitpfsetsidex == issplitpfsetsidex &&
                truss.SectionTopChord ==SectionTopChord &&
                truss.SectionBottomChord == SectionBottomChord&&
                truss.SectionVertical ==SectionVertical && truss.SectionDiagonal ==SectionDiagonal&&
                truss.isfirstverticalvisible == isfirstverticalvisible && 
                truss.islastverticalvisible == islastverticalvisible &&
                arcdirection == truss.arcdirection &&
                topradius == truss.topradius &&
                bottomradius == truss.bottomradius &&
                truss.ischangeverticalframedirleftright == ischangeverticalframedirleftright
                && truss.ischangedigonalframedirleftright == ischangedigonalframedirleftright
                && truss.oldtruss == oldtruss
                && truss.ChordOfset1 == ChordOfset1
                && truss.ChordOfset2 == ChordOfset2
                && truss.TopChordPlaneInStartOfset == TopChordPlaneInStartOfset
                && truss.TopChordPlaneInEndOfset == TopChordPlaneInEndOfset
                && truss.BottomChordPlaneInStartOfset == BottomChordPlaneInStartOfset
                && truss.BottomChordPlaneInEndOfset == BottomChordPlaneInEndOfset
                && truss.BottomRadius == BottomRadius
                && truss.StartAling == StartAling
                && truss.EndAling == EndAling
                && truss.StartD1 == StartD1
                && truss.StartD2 == StartD2
                && truss.Verticalofset == Verticalofset
                && truss.EndD1 == EndD1
                && truss.EndD2 == EndD2
                && truss.EndD3 == EndD3
                && truss.RotationAngle == RotationAngle
                && truss.Ofset2 == Ofset2
                && truss.SideOfset1 == SideOfset1
                && truss.SideOfset2 == SideOfset2
                && truss.SolYagmurOlukMesafesi == SolYagmurOlukMesafesi
                && truss.SagYagmurOlukMesafesi == SagYagmurOlukMesafesi
                && truss.isaddaraeleman == isaddaraeleman
                && truss.verticaldock == verticaldock
                && truss.splitinfodata == splitinfodata;





        }

        #region Methodes.Create
        public void CreateTruss(Vector3d p1, Vector3d p2)
        {
            // Both points go through StructureBaseExtentions.Round with 3 before any use, so the
            // columns, Start and End all take the rounded values.
            p1 = StructureBaseExtentions.Round(p1, 3);
            p2 = StructureBaseExtentions.Round(p2, 3);
            var baseframe1 = new BaseFrame(p1);
            var baseframe2 = new BaseFrame(p2);
            // Each base frame gets its own SteelColumn axis running from p1 to p2, so both columns
            // lie on the same line.
            var axis1 = new SteelColumn();
            var axis2 = new SteelColumn();
            axis1.AutoSlope = AutoSlope.Column;
            axis2.AutoSlope = AutoSlope.Column;
            axis1.Start = p1;
            axis1.End = p2;
            axis2.Start = p1;
            axis2.End = p2;
            baseframe1.Axis.Axis1=axis1;
            baseframe2.Axis.Axis1=axis2;
            // The columns passed on are the base frames' Axis1 cast back to Column.
            CreateTruss(p1, p2, (Column)baseframe1.Axis.Axis1, (Column)baseframe2.Axis.Axis1);
            // Plane-out alignment is set after the truss is built, so that build used the previous
            // values; PlaneOutMainAling goes through its setter and notifies, while planeoutaling
            // is written directly.
            this.PlaneOutMainAling = BraceFrameAlingType.Aling13;
            planeoutaling = PlaneAlingType.InV3PlaneOutofset;

        }
        public void CreateTruss(Vector3d p1, Vector3d p2,Column column1,Column column2)
        {
            // Start and End are set before SetDependedElements, which reads StartPoint and
            // EndPoint when turning frame axes and setting OrjinalPoint.
            Start = p1; End = p2;
            trusscolumn1 = column1;
            trusscolumn2 = column2;
            SetDependedElements();

            UpdateStructureGroups();
            // ShoudUpdate is held false only while the rendering item is set, then restored to
            // true; ReloadCommand runs last and only when it is non-null.
            ShoudUpdate = false;
            (this as IStructureGroup).SetRenderingItem();
            ShoudUpdate = true;
            ReloadCommand?.Execute();
        }

        protected internal override void SetDependedElements()
        {

            // Each step uses the state left by the one before: chords and parts, then axis
            // turning, reference points, group origin, mesh and connections, then notifications.
            CreteAndUpdateChord();
            setmeshdirection();
  


            #region ALing Icin lazim
            UpdateReferencePoints();

            // Both original points end as EndPoint, since OrjinalEndPoint copies OrjinalPoint
            // after it was set.
            OrjinalPoint = EndPoint;
            OrjinalEndPoint = OrjinalPoint;

            #endregion

            this.setgrouporijin();
            setframe2dauxfactor();
            this.setmesh();
            CreateConnections();
            OnPropertyChanged("GroupMesh");
            OnPropertyChanged("StartPoint");
            OnPropertyChanged("EndPoint");
            OnPropertyChanged("RotationAngle");
            OnPropertyChanged(string.Empty);
            // Array meshes are rebuilt only when isEnableArrayMesh is set and this truss also
            // implements IMeshCalculater; CreateMesh runs before CreateNewArrayMesh.
            if (isEnableArrayMesh)
            {
                if (this is IMeshCalculater le)
                {
                    le.CreateMesh();
                    le.CreateNewArrayMesh();
                }
            }


        }
        /// <summary>
        /// Empty in the base; CreateCopy and SetDependedElements call it, and derived trusses can
        /// fill it.
        /// </summary>
        protected virtual void UpdateReferencePoints()
        {
        }
        /// <summary>
        /// Applies RotationAngle about X to every frame axis. The bool passed to TurnAxes is true only
        /// when StartPoint is strictly lower than EndPoint; equal heights count as descending.
        /// </summary>
        protected virtual void setmeshdirection()
        {

            var islemreferance = StartPoint.z < EndPoint.z ? 1 : -1;
            {
                // RotationAngle is taken in degrees; the matrix rotates about X by the converted
                // radians.
                var radianrotationx = MathHelp.DegreeToRadian(RotationAngle);

                var matrix = (MatrixDG.Eksen(radianrotationx, nameof(MatrixDG.EksenTipi.X)));
                foreach (var item in GetAllFrames())
                {

                    item.Axis.TurnAxes(matrix, islemreferance > 0);
                    // When ischangedigonalframedirleftright is set, every frame from GetAllFrames,
                    // chords included, has both axis vectors turned 180° about Z: x and y change
                    // sign and z stays, so (1,0,0) becomes (-1,0,0).
                    if (ischangedigonalframedirleftright)
                    {
                        var m = MatrixDG.Eksen(MathHelp.DegreeToRadian(180), MatrixDG.EksenTipi.Z);
                        var a1 = item.Axis.Vektor1;
                        a1 *= m;
                        var a2 = item.Axis.Vektor2;
                        a2 *= m;
                        item.Axis.SetAxes(a1, a2, true);

                    }


                }

                #region Normal Aling

                // Runs once, after all frame axes are turned.
                colonarasimesafetesiti(5);
                #endregion

            }



        }

        /// <summary>
        /// Only the chord frames in TrussFrames are touched: each is locked to its angle, set to
        /// AutoSlope.Column and updated before its axis is taken from the reference column.
        /// </summary>
        public virtual void UpdateAxis()
        {
            var frames=TrussFrames;
            foreach (var frame in frames)
            {
                frame.AngleLock = true;
                frame.AutoSlope = AutoSlope.Column;
                frame.Update();
                frame.SetFrameAxisByReferanceColumn();
            }
        }
         /// <summary>
         /// Sets the columns' m_AdditionalAngle from the chord frames: top chords against
         /// trusscolumn1 about posver, bottom chords against trusscolumn2 about negver, minus
         /// rotationangle. Each loop overwrites the angle, so the last frame's value remains, and
         /// an empty chord leaves it unchanged. Example: an angle of π/2 with rotationangle 30
         /// gives π/2 − π/6 = π/3, stored as 60°.
         /// </summary>
         protected void calculateaxis(float rotationangle)
        {
            #region Hesaplama ve Referance Column Angle

            var posver=Vector3d.UnitY;
            var negver = Vector3d.UnitY.Inverse;
            // For an oldtruss the two reference directions swap, so top chords are measured about
            // −Y and bottom chords about +Y.
            if (oldtruss)
            {
                posver = Vector3d.UnitY.Inverse;
                negver = Vector3d.UnitY;
            }
                if (RefrenceColumn2 != null)
            {

                foreach (var frame in GetAllTopChordFrames())
                {
                    trusscolumn1.m_AdditionalAngle = (float)ArMath.mn_rad_to_deg(
                    trusscolumn1.Axis.Vektor2.AngleBetween(posver, frame.Axis.Vektor2)
                     - MathHelp.DegreeToRadian(rotationangle));
                }


                foreach (var frame in GetAllBottomChordFrames())
                {
                    trusscolumn2.m_AdditionalAngle = (float)ArMath.mn_rad_to_deg(
                    trusscolumn2.Axis.Vektor2.AngleBetween(negver, frame.Axis.Vektor2) - MathHelp.DegreeToRadian(rotationangle));
                }
            }
            else
            {
                foreach (var frame in GetAllTopChordFrames())
                {
                    trusscolumn1.m_AdditionalAngle = (float)ArMath.mn_rad_to_deg(
                        trusscolumn1.Axis.Vektor2.AngleBetween(posver, frame.Axis.Vektor2)
                        - MathHelp.DegreeToRadian(rotationangle));
                }


                foreach (var frame in GetAllBottomChordFrames())
                {
                    trusscolumn2.m_AdditionalAngle = (float)ArMath.mn_rad_to_deg(
                        trusscolumn2.Axis.Vektor2.AngleBetween(negver, frame.Axis.Vektor2) - MathHelp.DegreeToRadian(rotationangle));
                }
            }
            #endregion
        }

        #endregion
        #region Methodes.Split
        /// <summary>
        /// The three split offset sets below share one pattern: an unchanged value returns, a
        /// change notifies, and none of them realigns the truss.
        /// </summary>
        public float SplitPointOfsetDiagonal
        {
            get => splitpointofset_diagonal;
            set
            {
                if (splitpointofset_diagonal == value) return;
                splitpointofset_diagonal = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetDiagonal
        {
            get => issplitofsetenablediagonal;
            set
            {
                if (issplitofsetenablediagonal == value) return;
                issplitofsetenablediagonal = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetSide
        {
            get => issplitpfsetside;
            set
            {
                if (issplitpfsetside == value) return;
                issplitpfsetside = value;
                OnPropertyChanged();
            }
        }
        public float SplitPointOfsetDiagonal2
        {
            get => splitpointofset_diagonal2;
            set
            {
                if (splitpointofset_diagonal2 == value) return;
                splitpointofset_diagonal2 = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetDiagonal2
        {
            get => issplitofsetenablediagonal2;
            set
            {
                if (issplitofsetenablediagonal2 == value) return;
                issplitofsetenablediagonal2 = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetSide2
        {
            get => issplitpfsetside2;
            set
            {
                if (issplitpfsetside2 == value) return;
                issplitpfsetside2 = value;
                OnPropertyChanged();
            }
        }
        public float SplitPointOfsetDiagonalx
        {
            get => splitpointofset_x;
            set
            {
                if (splitpointofset_x == value) return;
                splitpointofset_x = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetDiagonalx
        {
            get => issplitofsetenablediagonalx;
            set
            {
                if (issplitofsetenablediagonalx == value) return;
                issplitofsetenablediagonalx = value;
                OnPropertyChanged();
            }
        }
        public bool IsSplitOfsetSidex
        {
            get => issplitpfsetsidex;
            set
            {
                if (issplitpfsetsidex == value) return;
                issplitpfsetsidex = value;
                OnPropertyChanged();
            }
        }
        public bool IsAddAraEleman
        {
            get => isaddaraeleman;
            set
            {
                if (isaddaraeleman == value) return;
                isaddaraeleman = value;
                OnPropertyChanged();

            }
        }
        protected void CreateTrussPart()
        {

            // parts is cleared first because CreateTrussPartInner only appends; without it, every
            // SetDependedElements call would stack another set of parts.
            parts.Clear();


            CreateTrussPartInner();

        }

        #endregion



        #region Methodes.TrussPartSelection
        public Frame[] TopChordBeams
        {
            // Builds a new array from the chord's frames on each read, so changing the array does
            // not change the chord.
            get => TopChord.GetAllFrames().ToArray();

        }
        public Frame[] BottomChordBeams
        {
            get => BottomChord.GetAllFrames().ToArray();

        }
        public Frame[] GetAllChordBeams()
        {
            // Union drops repeats, so a frame found in both chords is listed once, top chord order
            // first.
            return TopChordBeams.Union(BottomChordBeams).ToArray();
           


        }

        #endregion



        #region Methodes.Chord
        /// <summary>
        /// Replacing a section stores and notifies only; CreateOrUpdateFrames applies sections to
        /// frames by flange thickness.
        /// </summary>
        public ChordSection SectionTopChord
        {
            get => sectiontopchord;
            set
            {

                if (sectiontopchord == value) return;
                sectiontopchord = value;
                OnPropertyChanged();
            }
        }


   
        public ChordSection SectionBottomChord
        {
            get => sectionbottomchord;
            set
            {
                if (sectionbottomchord == value) return;
                sectionbottomchord = value;
                OnPropertyChanged();
            }
        }
        public VerticalDiagonalSection SectionVertical
        {
            get => sectionvertical;
            set
            {
                if (sectionvertical == value) return;
                sectionvertical = value;
                OnPropertyChanged();
            }

        }
        public VerticalDiagonalSection SectionDiagonal
        {
            get => sectiondiagonal;
            set
            {
                if (sectiondiagonal == value) return;
                sectiondiagonal = value;
                OnPropertyChanged();
            }

        }

        public  double GetLenght()
        {
            // Straight distance from Start to End, whatever the chord shape: Start (0,0,0) and End
            // (3000,4000,0) give 5000.
            return Start.Distance(End);
        }

        /// <summary>
        /// Stores the chords as given, with no copy, rebuild or notification; with no extra chords
        /// OtherChords becomes an empty array.
        /// </summary>
        public void SetChord(Chord topchord,Chord bottomchord,params Chord[] otherchords)
        {
          
            this.TopChord =  topchord;
            this.BottomChord =  bottomchord;
            this.OtherChords =otherchords;
        
         
        }



        public bool IsFirstVerticalVisible { get => isfirstverticalvisible;
            set
            {
                if (isfirstverticalvisible == value) return;
                isfirstverticalvisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsLastVerticalVisible { get => islastverticalvisible;
            set
            {
                if (islastverticalvisible == value) return;
                islastverticalvisible = value;
                OnPropertyChanged();
            }
        }
        public ArcDirection ArcDirection { get => arcdirection;
            set
            {
                if (arcdirection == value) return;
                arcdirection = value;
                OnPropertyChanged();
            }
        }
        public float TopRadius
        {
            get => topradius;
            set
            {
                if (topradius == value) return;
                topradius = value;

                // A nonzero radius while ArcDirection is not No zeroes slopeangle through the
                // field, so SlopeAngle raises no notification of its own; a radius of 0 or
                // ArcDirection.No keeps the slope.
                if (topradius != 0 && ArcDirection != ArcDirection.No)
                {
                    this.slopeangle = 0;
                }
                OnPropertyChanged();
            }
        }

        public float BottomRadius {
            get => bottomradius; set
            {
                if (bottomradius == value) return;
                bottomradius = value;

                // Same slope rule as TopRadius.
                if (bottomradius != 0 && ArcDirection != ArcDirection.No)
                {
                    this.slopeangle = 0;
                }
               
                OnPropertyChanged();
            }

        }

        #endregion

        #region Update Chord


        #endregion
        /// <summary>
        /// Returns true in the base; derived trusses can override it.
        /// </summary>
        protected virtual bool UserChord()
        {
            return true;
        }

        /// <summary>
        /// Refreshes frames, turns off automatic splitting on every frame, then gives each group
        /// its section: chord beams also refill RectangleTopChord and RectangleBottomChord, both
        /// vertical groups take SectionVertical, and diagonals take SectionDiagonal.
        /// </summary>
        protected virtual void CreateOrUpdateFrames()
        {


            var phased = TrussFrames.ToList();
           
                
                var former = RectangularFrames;
                phased.AddRange(former);
            var phasedframes = phased.ToArray();

          
            // Routes every group through GetModifyElements, which the base returns unchanged and
            // derived trusses can replace.
            Frame[] modifytaken(Frame[] lastvalues)
            {
                var currentelements = GetModifyElements(lastvalues);


                return currentelements;

            }
            void ChordSetter(Frame[] nowFrames,ChordSection section,bool istop)
            {
                // istop selects which rectangle chord is emptied and refilled with exactly the
                // current frames, so frames dropped from a chord also leave its rectangle chord;
                // the one section is applied to each frame.
                if (istop)
                {
                    RectangleTopChord.Frames.Clear();
                }
                else
                {
                    RectangleBottomChord.Frames.Clear();
                }
                foreach (var item in nowFrames)
                {
                    section.SetSectionByFlangeThickness(item);
                    
                    if(istop)RectangleTopChord.Frames.Add(item);
                    else RectangleBottomChord.Frames.Add(item);
                }
            }
            // Verticals and diagonals only get their section; no rectangle list is kept for them.
            void VerticalGetter(Frame[] nowFrames, VerticalDiagonalSection section)
            {
                foreach (var item in nowFrames)
                {
                    section.SetSectionByFlangeThickness(item);

                }
            }
          


            // UpdateFrames runs before the frames are read, so the groups below see the updated
            // set.
            UpdateFrames();
            var frames = GetAllFrames();
            foreach (var frame in frames)
            {
                frame.AutoSplit= AutoSplitState.False;
            }
            // Chords are handled before verticals and diagonals, top before bottom.
            ChordSetter(modifytaken(TopChordBeams), SectionTopChord, true);
            ChordSetter(modifytaken(BottomChordBeams), SectionBottomChord, false);
            VerticalGetter(modifytaken(PosVerticalFrames), SectionVertical);
            VerticalGetter(modifytaken(NegVerticalFrames), SectionVertical);
            VerticalGetter(modifytaken(AllDiagonalFrames), SectionDiagonal);

       
        }
        protected virtual Frame[] GetModifyElements(Frame[] lastvalues)
        {
            // The base returns the input array unchanged.
            return lastvalues;

        }

        #region Methodes.Vertical.IndreksOfset
        public bool IschangeDiagonalFrameDirLeftRight
        {
            get => ischangedigonalframedirleftright;
            set
            {
                if (ischangedigonalframedirleftright == value) return;
                ischangedigonalframedirleftright = value;
                OnPropertyChanged();
            }
        }
        public bool IschangeVerticalFrameDirLeftRight
        {
            get => ischangeverticalframedirleftright;
            set
            {
                if (ischangeverticalframedirleftright == value) return;
                ischangeverticalframedirleftright = value;
                OnPropertyChanged();
            }
        }


        #endregion
        /// <summary>
        /// Plain field access: setting a chord raises no notification and lays nothing.
        /// </summary>
        public Chord TopChord { get => topchord; set => topchord = value; }
        


        public Chord BottomChord { get => bottomchord; set => bottomchord = value; }


        #region Methodes.AraParcalarMetal
        public void AddParts(params ArrayFrame[] frameparts)
        {
         
           
            foreach (var cubuk in frameparts)
            {
                // Appends in the order given, without checking for duplicates.
                parts.Add(cubuk);
            }


        }
        #endregion

        #region Methodes.YuzeyArasiMesafe
        public float SolYagmurOlukMesafesi { get => solyagmurolukmesafesi; set {
                if (solyagmurolukmesafesi == value) return;
                solyagmurolukmesafesi = value;
                OnPropertyChanged();
            } 
        }
        public float SagYagmurOlukMesafesi { get => sagyagmurolukmesafesi; set {
                if (sagyagmurolukmesafesi == value) return;
                sagyagmurolukmesafesi = value;
                OnPropertyChanged();
            } 
        }


        #endregion



    
        public TrussAlingType StartAling { get => startaling; set {
                if (startaling == value) return;
                startaling = value;
                OnPropertyChanged();
            } 
        }
        public TrussAlingType EndAling {
            get => endaling;
            set
            {
                if (endaling == value) return;
                endaling = value;
                OnPropertyChanged();

            }
        }

       /// <summary>
       /// Moves trusscolumn2, with trusscolumn1 as its partner, in two placements: first along its
       /// own length, then from its new End toward EndPoint. Each placement finds a ratio, takes a
       /// reference point with Marge, and sets Start and End through getpoininreference.
       /// </summary>
       public void AlingColumn()
        {

            void getpoints(
                out Vector3d columnstart,
               
                out Vector3d columnend,
             
                Column column,Column column2)
            {
                void getpoininreference(Vector3d _point, Column _column,
                   out Vector3d _columnstart,
                  
                   out Vector3d _columnend
                   )
                {
                    // z is the height of the reference point above the column's Start; it is
                    // measured again against End for the end point. Start moves by StartD1 along
                    // Vektor1, StartD2 along Vektor2 and StartD3 plus z along the normalized
                    // XAxis; End uses the End values. Example: point z 3000, Start z 2500 and
                    // StartD3 0 give a 500 shift along XAxis.
                    var z = _point.z - _column.Start.z;

                    _columnstart =
                        _column.Start
                        + _column.Axis.Vektor1 * StartD1
                        + _column.Axis.Vektor2 * StartD2
                        + StartD3 * _column.XAxis.Normalize() + _column.XAxis.Normalize() * z;
                    
                    z = _point.z - _column.End.z;

                    _columnend =
                        _column.End
                        +  _column.Axis.Vektor1 * EndD1
                        + _column.Axis.Vektor2 * EndD2
                        + EndD3 * _column.XAxis.Normalize() + _column.XAxis.Normalize() * z;


                }

                // isstart decides which of Top or Root is zeroed at the end; it starts false.
                bool isstart=false;

                Vector3d _columnstart=Vector3d.ZeroVector, _columnend=Vector3d.ZeroVector;

              
                // dividevalue is the column's length less the start offset
                // (TopChordPlaneInStartOfset or BottomChordPlaneInStartOfset by startaling), twice
                // PartitionSize.Y, both gaps, the end offset chosen by endaling, and twice the
                // partner's PartitionSize.Y when there is one. Example: length 6000, offsets 100
                // and 50, partition sizes 10, gaps 0: 6000 − 100 − 20 − 50 − 20 = 5810.
                var dividevalue = column.Start.Distance(column.End) - (startaling==TrussAlingType.Top?TopChordPlaneInStartOfset:
                      BottomChordPlaneInStartOfset)
                     - 2*column.PartitionSize.Y-column.topgap-column.bottomgap;
                dividevalue -= (endaling==TrussAlingType.Top?TopChordPlaneInEndOfset:BottomChordPlaneInEndOfset);
               
                if(column2!=null)dividevalue-=+2*column2.PartitionSize.Y;

                // Example continued: StartPoint 500 from column.Start gives (500 + 100 + 20 + 0) /
                // 5810 ≈ 0.107.
                double per= ((StartPoint.Distance(column.Start) + (startaling == TrussAlingType.Top ? TopChordPlaneInStartOfset:BottomChordPlaneInStartOfset)
                    +  2*column.PartitionSize.Y +column.topgap+column.bottomgap)
                    / dividevalue);


                // A ratio of 0 or less is clamped to 0 and marks isstart.
                if (per <= 0)
                {
                    per = 0;
                    isstart=true;
                   
                }

                getpoininreference(column.Start.Marge(column.End, (float)per), column,  out _columnstart, out _columnend);
                columnstart = _columnstart;
                columnend = _columnend;
                column.Start = _columnstart;
                column.End = _columnend;
                // Angles are cleared and AutoSlope set to First before the first Update, and
                // FaceSlope, Top and Root are cleared before the second; CommitPosition then fixes
                // this first placement.
                column.Angle = 0;
                column.PlumbAngle = 0;
                column.OldRotationAngle = column.RotationAngle = 0;
                column.AutoSlope = AutoSlope.First;
                column.Update();
                column.FaceSlope = 0;
                column.Top = 0;
                column.Root = 0;
                column.Update();
                column.CommitPosition();

               
                // When operateIsStop is set, the column keeps this first placement.
                if (operateIsStop) return;
                  var dividevalue2 = dividevalue;

                // With a partner column the second divisor is the smaller of the truss length and
                // the partner's length less the start offset, reduced by partition sizes, gaps and
                // the end offset.
                if (column2 != null)
                {
                    dividevalue2 = Math.Min(StartPoint.Distance(EndPoint),
                          column2.Start.Distance(column2.End) - (startaling == TrussAlingType.Top ? TopChordPlaneInStartOfset :
                        BottomChordPlaneInStartOfset));
                    dividevalue2 -= column2.PartitionSize.Y;
                    dividevalue2 -= column.PartitionSize.Y+column.topgap+column.bottomgap;
                    dividevalue2 -= column2.topgap+column2.bottomgap;
                    dividevalue2 -= (endaling == TrussAlingType.Top ? TopChordPlaneInEndOfset : BottomChordPlaneInEndOfset);
                }
                
                  // per2 starts as the truss length less the partner End's distance from
                  // StartPoint, twice column.topgap and the partner's bottomgap, the end offset
                  // and twice both partition sizes. Example: length 8000, partner End 2000 from
                  // StartPoint, end offset 50, partition sizes 10, gaps 0: 8000 − 2000 − 50 − 20 −
                  // 20 = 5910.
                  var per2 = StartPoint.Distance(EndPoint) - (column2 != null ? StartPoint.Distance(column2.End) : 0) -  2*column.topgap-2*(column2 != null ? column2.bottomgap : 0)
                      -  (endaling == TrussAlingType.Top ? TopChordPlaneInEndOfset :  BottomChordPlaneInEndOfset)
                      -2*column.PartitionSize.Y-2*(column2 != null ? column2.PartitionSize.Y : 0);
                if (column2 != null)
                {
                    per2 /= dividevalue2;
                }
                else
                {
                    // Without a partner, the divisor is the distance from column.End, already
                    // moved by the first placement, to EndPoint less the end offset.
                    var divv = column.End.Distance(EndPoint);
                    divv -= (endaling == TrussAlingType.Top ? TopChordPlaneInEndOfset :  BottomChordPlaneInEndOfset);
                    if(column2!=null)divv-=2*column2.PartitionSize.Y;
                    per2 /=divv;
                }

                
                // A ratio of 1 or more is clamped to 1 and clears isstart, so Root is zeroed
                // below.
                if (per2 >= 1)
                {
                    isstart=false;
                    per2 = 1;
                   
                }
               

               
                    // The second reference point is taken from column.End, as set by the first
                    // placement, toward EndPoint.
                    getpoininreference(column.End.Marge(EndPoint, (float)                  
                          per2), column,  out _columnstart, out _columnend);
                columnstart = _columnstart;
                columnend = _columnend;
                

                
               
                

                column.Start = _columnstart;
                column.End = _columnend;
                // isstart stays true only when the first ratio was clamped to 0 and the second
                // stayed below 1; then Top is zeroed, otherwise Root.
                if(isstart)
                {
                    column.Top = 0;
                }
                else
                {
                    column.Root = 0;
                }
                column.PlumbAngle = 0;
                column.OldRotationAngle = column.RotationAngle = 0;
                // Here Update runs before AutoSlope is set to First and again after, then
                // CommitPosition fixes the final placement.
                column.Update();
                column.AutoSlope = AutoSlope.First;
                column.Update();
                column.CommitPosition();
              

                
               


            }
          
            // trusscolumn2 is the column moved and trusscolumn1 its partner.
            getpoints(out var columntnstart, out var columntend, trusscolumn2, trusscolumn1);
          
           


        }
        
       
       
        #region Methodes.VereyTelerans
        /// <summary>
        /// Replaces both columns without notification or rebuild, unlike the Column1 and Column2
        /// setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]


        private void SetTrussColumns(Column first, Column second)
        {
           
            trusscolumn1 = first;
            trusscolumn2 = second;
        }
        #endregion


        /// <summary>
        /// Setting an equal SplitInfo, by == as SplitInfo defines it, returns without notifying.
        /// </summary>
        public SplitInfo SplitInfo
        {
            get => splitinfo;
            set
            {
                if (splitinfo == value) return;
                splitinfo = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Stores without an equality check or notification.
        /// </summary>
        public float? GussetPlateThickness { get => gussetplatethickness; set => gussetplatethickness=value; }



        #region Methodes.Vertical

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RealignVertical()
        {

         
            properatialign();

            

        }
        /// <summary>
        /// Negative values are ignored and keep the old offset, so −5 leaves a previous 20 in
        /// place; zero and repeats are stored and notify each time. Ofset2 and Ofset3 follow the
        /// same rule.
        /// </summary>
        public float Verticalofset { get => verticalofset; set
            {
                if (value < 0) return;
                verticalofset = value; OnPropertyChanged();
            } 
        }
        public float Ofset2 { get => ofset2; set
            {
                if (value < 0) return;
                ofset2 = value; OnPropertyChanged();
            }

        }
        public float Ofset3 { get => ofset3; set
            {
                if (value < 0) return;
                ofset3 = value; OnPropertyChanged();
            }

        }
        /// <summary>
        /// Rotates each frame's axis about the origin by the new angle itself, not by the change:
        /// going from 30° to 45° rotates by 45°. Frames are marked NotUpdate, reference columns are
        /// rotated the same way when present, and nothing notifies or realigns.
        /// </summary>
        void IAlingableFrame.SetRotationAngleNotUpdate(float angle,bool use90angleforrotatedock)
        {
            // An unchanged angle returns before any axis is touched.
            if (angle == rotationangle) return;
            rotationangle = angle;

            foreach (var frame in GetAllFrames())
            {
                // The axis is cloned and rotated, then assigned back through the frame's Axis
                // property.
                var axis = frame.Axis.Clone();
                axis.RotateRadians(MathHelp.DegreeToRadian(angle), Vector3d.ZeroVector);
                frame.Axis = axis;
                frame.NotUpdate = true;

            }

            // A null RefrenceColumn1 or RefrenceColumn2 is skipped.
            if(RefrenceColumn1!=null)
            {
                var axis = RefrenceColumn1.Axis.Clone();
                axis.RotateRadians(MathHelp.DegreeToRadian(angle), Vector3d.ZeroVector);
                RefrenceColumn1.Axis = axis;
            }
            if(RefrenceColumn2!=null)
            {
                var axis = RefrenceColumn2.Axis.Clone();
                axis.RotateRadians(MathHelp.DegreeToRadian(angle), Vector3d.ZeroVector);
                RefrenceColumn2.Axis = axis;
            }
           

            
        }

        public float RotationAngle { get => rotationangle; set
            {
                // Realigns before notifying, so the notification follows the realigned truss.
                if (rotationangle == value) return;
                rotationangle = value;
                properatialign();
                OnPropertyChanged();


            } 
        }
       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AlignSectionToReferenceColumn(Frame[] element,VerticalDiagonalSection section)
        {
            // A null array changes nothing. When RefrenceColumn1 is set, each frame's angles are
            // computed against trusscolumn1 and written into the one shared section, so the last
            // frame's Angle, PlumbAngle and RotationAngle remain.
            if (element == null) return;
            foreach (Frame frame in element)
            {
                if (RefrenceColumn1 != null)
                {
                    var angle = new FrameAxis().CalculateRotationAngleAndAlingRorceColumn(frame, section.Height, trusscolumn1);
                    section.Angle = angle.Item1;
                    section.PlumbAngle = angle.Item2;
                    section.RotationAngle = angle.Item3;

                }
            }
        }

        #endregion

        #region Methodes.Eksenler
        /// <summary>
        /// Each change rebuilds Start or End with one coordinate replaced, notifies, then realigns;
        /// an equal value returns early.
        /// </summary>
        public double X1 { get => Start.x; set { if (value == Start.x)return;  Start = new Vector3d(value, Start.y, Start.z); OnPropertyChanged(); properatialign(); } }
        public double Y1 { get => Start.y; set { if (value == Start.y)return;  Start = new Vector3d( Start.x, value, Start.z); OnPropertyChanged();properatialign(); } }
        public double Z1 { get => Start.z; set { if (value == Start.z)return;  Start = new Vector3d(Start.x, Start.y, value); OnPropertyChanged();properatialign(); } }
        public double X2 { get => End.x; set { if (value == End.x)return;  End = new Vector3d(value, End.y, End.z); OnPropertyChanged(); properatialign(); } }
        public double Y2 { get => End.y; set { if (value == End.y)return;  End = new Vector3d(End.x, value, End.z); OnPropertyChanged(); properatialign(); } }
        public double Z2 { get => End.z; set { if (value == End.z)return;  End = new Vector3d(End.x, End.y, value); OnPropertyChanged(); properatialign(); } }


        #endregion
        #region Methodes.Points.Calculate




        /// <summary>
        /// StartD1 and StartD2 only notify, StartD3 notifies even for an unchanged value, and none
        /// of them realigns; AlingColumn and CalculateStartEndOfset read them.
        /// </summary>
        public float StartD1 { get => startd1; set
            {
                if (startd1 == value) return;
                startd1 = value;
                OnPropertyChanged();
            } 
        }
        public float StartD2 { get => startd2; set {
                if (startd2 == value) return;
                startd2 = value;
                OnPropertyChanged();
            } 
        }
        public float StartD3 { get => startd3; set { startd3 = value; OnPropertyChanged();
            } 
        }
        /// <summary>
        /// EndD1 realigns before notifying; EndD2 and EndD3 have no equality check, so every
        /// assignment realigns and notifies.
        /// </summary>
        public float EndD1 { get => endd1; set {
                if (endd1 == value) return;
                endd1 = value;

                properatialign();
                OnPropertyChanged();
            } 
        }
        public float EndD2 { get => endd2; set { endd2 = value; properatialign(); OnPropertyChanged(); } }
        public float EndD3 { get => endd3; set { endd3 = value; properatialign();OnPropertyChanged();} }
        /// <summary>
        /// The chord offsets, the four chord plane offsets and the side offsets notify first and
        /// then realign.
        /// </summary>
        public float ChordOfset1 {
            get => chordofset1;
            set {
                if (chordofset1 == value)return;
                chordofset1 = value;
                OnPropertyChanged();
                properatialign(); 
            }
        }
        public float ChordOfset2 {
            get => chordofset2;
            set
            {
                if (chordofset2 == value) return;
                chordofset2= value;
                OnPropertyChanged();
                properatialign();
            }
        }
        public float TopChordPlaneInStartOfset {
            get => topchordplaninstartofset;
            set {
                if (topchordplaninstartofset == value)return;
                topchordplaninstartofset =value;
                OnPropertyChanged();
                properatialign(); }
        }
        public float TopChordPlaneInEndOfset { get => topchordplaninendofset;
            set
            {
                if (topchordplaninendofset == value) return;
                topchordplaninendofset = value;
                OnPropertyChanged();
                properatialign();
            }
        }
        public float BottomChordPlaneInStartOfset { get => bottomchordplaninstartofset;
            set {
                if (bottomchordplaninstartofset == value)return;
                bottomchordplaninstartofset = value;
                OnPropertyChanged();
                properatialign(); }
        }
        public float BottomChordPlaneInEndOfset { get => bottomchordplaninendofset;
            set{
                if (bottomchordplaninendofset == value)return;
                bottomchordplaninendofset = value;
                OnPropertyChanged();
                properatialign(); }
        }
        public float SideOfset1 { get => sideofset1; set
            {
                if (sideofset1 == value) return;
                sideofset1 = value;
                OnPropertyChanged();
                properatialign();
            } 
        }
        public float SideOfset2 { get => sideofset2; 
            set
            {
                if (sideofset2 == value) return;
                sideofset2 = value;
                OnPropertyChanged();
                properatialign();
            }
        }
        /// <summary>
        /// Default to Start and End; a derived truss may report other points, which AlingColumn,
        /// setmeshdirection and the copy methods then use.
        /// </summary>
        public virtual Vector3d StartPoint => Start;
        public virtual Vector3d EndPoint => End;

        /// <summary>
        /// Returns null while either column's YAxis is the zero vector; otherwise three points are
        /// built on each column and the result's A, B, C and D are the plain averages of three
        /// planes through them.
        /// </summary>
        public PlaneD? getoutofplane()
        {
            if (
                (trusscolumn1.Axis.YAxis==Vector3d.ZeroVector)||
                (trusscolumn2.Axis.YAxis==Vector3d.ZeroVector)
                )
            {
                return null;
            }
            


            // The first point sits above the column's Start along YAxis by the larger of
            // PartitionSize.Y and half the chord flange thickness, plus topgap; the second adds 10
            // along ZAxis; the third lies below Start by StartPartitionSize.Y and bottomgap.
            // Example: PartitionSize.Y 8, flange 12, topgap 2 give max(8, 6) + 2 = 10.
            var start1 = trusscolumn2.Start + trusscolumn2.YAxis*( Math.Max(trusscolumn2.PartitionSize.Y,sectionbottomchord.FlangeThickness/2) + trusscolumn2.topgap);
            var start2 = trusscolumn2.Start + trusscolumn2.YAxis*
                (
                Math.Max(trusscolumn2.PartitionSize.Y, sectionbottomchord.FlangeThickness / 2) + trusscolumn2.topgap)
                +trusscolumn2.ZAxis*10;
            var start3 = trusscolumn2.Start-trusscolumn2.YAxis*((trusscolumn2.StartPartitionSize.Y+trusscolumn2.bottomgap));

            // The end points repeat this on trusscolumn1 with the top chord flange, while the
            // start points use trusscolumn2 with the bottom chord flange.
            var end1 = trusscolumn1.Start + trusscolumn1.YAxis*
                 (
                Math.Max(trusscolumn1.PartitionSize.Y, sectiontopchord.FlangeThickness / 2) + trusscolumn1.topgap);
            var end2 = trusscolumn1.Start + trusscolumn1.YAxis*
                (
                Math.Max(trusscolumn1.PartitionSize.Y, sectiontopchord.FlangeThickness / 2) + trusscolumn1.topgap)
                 + trusscolumn1.ZAxis*10;


            var end3 =trusscolumn1.Start-trusscolumn1.YAxis*((trusscolumn1.StartPartitionSize.Y+trusscolumn1.bottomgap));

            start1.Lerp(start3,MathHelp.PercentOfExistence(Math.Min(sectiontopchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0),
                Math.Max(sectionbottomchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0)));
            end1.Lerp(end3,MathHelp.PercentOfExistence(Math.Min(sectionbottomchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0),
                Math.Max(sectionbottomchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0)));

            start2.Lerp(start3,MathHelp.PercentOfExistence(Math.Min(sectiontopchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0),
                Math.Max(sectionbottomchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0)));
            end2.Lerp(end3,MathHelp.PercentOfExistence(Math.Min(sectionbottomchord?.Height??0,trusscolumn2?.GetTransFrameSize().Height??0),
                Math.Max(sectiontopchord?.Height??0,trusscolumn1?.GetTransFrameSize().Height??0)));

            var plane1 = new PlaneD(start1, end1, start2);
            var plane2 = new PlaneD(start2, start1, start3);
            var plane3 = new PlaneD(end2, start2, end3);

            return new PlaneD(
                (plane1.A + plane2.A + plane3.A) / 3f,
                (plane1.B + plane2.B + plane3.B) / 3f,
                (plane1.C + plane2.C + plane3.C) / 3f,
                (plane1.D + plane2.D + plane3.D) / 3f);


        }
        /// <summary>
        /// Averages over both columns how each Vektor1 lines up with the column's length (X slot)
        /// and with world Y and Z, as absolute dot products; a NaN dot product counts as 0.
        /// Example: Vektor1 along Z on two vertical columns gives (1,0,1) per column, summed to
        /// (2,0,2) and halved to (1,0,1).
        /// </summary>
        protected Vector3d calculate_lokal_ofset()
        {
            var ret = Vector3d.ZeroVector;
           
                var m = (trusscolumn1.Start - trusscolumn1.End).Inverse.Normalize();
                var k = trusscolumn1.Axis.Vektor1.Normalize();

                ret = ret.AddX(MathF.Abs(k.Dot(m)) is float f &&
                    float.IsNaN(f) ? 0 : MathF.Abs(k.Dot(m)));
                ret = ret.AddY(MathF.Abs(k.Dot(0, 1, 0)) is float f1 &&
                    float.IsNaN(f1) ? 0 : MathF.Abs(k.Dot(0, 1, 0)));
                ret = ret.AddZ(MathF.Abs(k.Dot(0, 0, 1)) is float f2 &&
                    float.IsNaN(f2) ? 0 : MathF.Abs(k.Dot(0, 0, 1)));

                m = (trusscolumn2.Start - trusscolumn2.End).Inverse.Normalize();
                k = trusscolumn2.Axis.Vektor1.Normalize();

                ret = ret.AddX(MathF.Abs(k.Dot(m)) is float f3 &&
                    float.IsNaN(f3) ? 0 : MathF.Abs(k.Dot(m)));
                ret = ret.AddY(MathF.Abs(k.Dot(0, 1, 0)) is float f4 &&
                    float.IsNaN(f4) ? 0 : MathF.Abs(k.Dot(0, 1, 0)));
                ret = ret.AddZ(MathF.Abs(k.Dot(0, 0, 1)) is float f5 &&
                    float.IsNaN(f5) ? 0 : MathF.Abs(k.Dot(0, 0, 1)));

                return ret/2;

            
        }
        /// <summary>
        /// Both offset points are built on trusscolumn1's axis, one with the StartD values and one
        /// with the EndD values, with 0 as the fourth Translate argument.
        /// </summary>
        protected Vector3d CalculateStartEndOfset()
        {
            return
                 new FrameAxis(new Vector3d(StartPoint), new Vector3d(EndPoint))
                .TransfromTo(trusscolumn1.Axis)
                .Translate(StartD1, StartD2,StartD3, 0);
        }
        protected Vector3d CalculateEndEndOfset()
        {
            return
                 new FrameAxis(new Vector3d(StartPoint), new Vector3d(EndPoint))
                .TransfromTo(trusscolumn1.Axis)
                .Translate(EndD1, EndD2,EndD3, 0);
        }

        FrameAxis IAlingableFrame.Axis => this.Axis;

        public Vector3d DrawingAxis1 => default;

        public Vector3d DrawingAxis2 => default;

        public Vector3d DrawingAxis3 => default;


        #endregion

     
        #region Methodes.Flip

        /// <summary>
        /// Flipv2 and Flipv3 have no equality check: every assignment notifies and realigns, even
        /// with the same value.
        /// </summary>
        public bool Flipv2 { get => flipv2; set
            {
                flipv2 = value;
                OnPropertyChanged();
                properatialign();
            } 
        }
        public bool Flipv3 { get => flipv3; set {
                flipv3 = value; 
                OnPropertyChanged();
                properatialign();
            } 
        }
        /// <summary>
        /// Stores and notifies on every assignment but does not realign; copies carry the value and
        /// IsSame compares it.
        /// </summary>
        public TrussVerticalDock VerticalDock { get => verticaldock; set {
                verticaldock = value; OnPropertyChanged();

            } 
        }

        #endregion
        public Frame[] TrussFrames { 
            get
            {
                // Only the chord beams, top then bottom with repeats dropped; verticals and
                // diagonals are not included, and a new array is built on each read.
                var x = TopChordBeams.Union(BottomChordBeams);
               
                return x.ToArray();
            } 
        }
       


        public override bool IsShapeCongruent(StructureBaseElement other,  ShapeCongruentOption mode)
        {
            // Congruent when IsParalelContain over this group's Gets finds a child for which the
            // other element's Gets holds one congruent to it; a null result counts as false.
            return Gets.IsParalelContain(child => other.Gets.IsParalelContain(tother =>
           tother.IsShapeCongruent(child, mode))) ?? false;


        }

        #region Methodes.Planout

        /// <summary>
        /// The plane-out settings notify on change only; CreateTruss with two points sets the first
        /// two to Aling13 and InV3PlaneOutofset.
        /// </summary>
        public BraceFrameAlingType PlaneOutMainAling {
            get => planeoutmainaling;
            set
            {
                if (planeoutmainaling == value) return;
                planeoutmainaling = value;
                OnPropertyChanged();
            }
        }
        public PlaneAlingType PlaneOutAling {
            get=>planeoutaling;
            set
            {
                if (value == planeoutaling) return;
                planeoutaling = value;
                OnPropertyChanged();
            }
        }
        public float PlaneOutOfset {
            get=>planeoutofset;
            set
            {
                if (planeoutofset == value) return;
                planeoutofset = value;
                OnPropertyChanged();
            }
        }
        #endregion

    }

}
