/*
 * Builds a truss between two existing frames, one taken as the top chord and one as the bottom.
 * CreateGeneralChordTruss stores both frames and copies the bottom frame's end points into X1..Z2.
 * SetDependedElements then creates the Dikme, Diagonal and Zigzag parts, lays the chords and
 * rebuilds the parts collection from each part's frame array, and UpdateStructureGroups runs last.
 * The frames must be stored before that chain runs, because chord building reads TopChordFrame and
 * CreateOrUpdateFrames passes both frames to SetTrussFrames. IsSame reports a match for any
 * element.
 */
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System.Runtime.CompilerServices;



namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    public class TrusGeneralChord2 : Truss2
    {
        #region constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrusGeneralChord2() : base()
        {
        }
        #endregion

        #region Method

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsSame(StructureGroup element)
        {
            // Returns true for any argument, null included, so no comparison tells two instances
            // apart.
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool UserChord()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetDependedElements()
        {
            // The parts are created before GetVisibleParts reads them; if they were still null,
            // part.CreateArray would throw a NullReferenceException.
            CreateTrussPartInner();
            CreteAndUpdateChord();
            // The collection is emptied first, so each call starts from nothing rather than adding
            // to an earlier build.
            parts.Clear();
            foreach (var part in GetVisibleParts())
                AddParts(part.CreateArray(this));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateAxis()
        {
            base.UpdateAxis();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void creategrekli()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrusGeneralChord2(Frame topchordframe, Frame bottomchordframe) : this()
        {
            // this() runs first. Both frames must be non-null, because the build dereferences
            // bottomchordframe.StartPoint and TopChordFrame.Points.
            CreateGeneralChordTruss(topchordframe, bottomchordframe);
        }
        /// <summary>
        /// Stores the two frames and builds the truss between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateGeneralChordTruss(Frame topchordframe, Frame bottomchordframe)
        {
            TopChordFrame = topchordframe;
            BottomChordFrame = bottomchordframe;
            // The truss spans its bottom chord frame.
            (X1, Y1, Z1) = (bottomchordframe.StartPoint.x, bottomchordframe.StartPoint.y, bottomchordframe.StartPoint.z);
            (X2, Y2, Z2) = (bottomchordframe.EndPoint.x, bottomchordframe.EndPoint.y, bottomchordframe.EndPoint.z);
            // Example: a bottom frame from (0,0,0) to (600,0,0) gives X1,Y1,Z1 = 0,0,0 and
            // X2,Y2,Z2 = 600,0,0 before the parts and chords are rebuilt here.
            SetDependedElements();
            UpdateStructureGroups();
        }

        /// <summary>
        /// CreteAndUpdateChord takes BottomChord's points from this frame, and it is the only frame
        /// whose meshing direction setmeshdirection sets.
        /// </summary>
        public Frame TopChordFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Supplies the truss end coordinates and is passed to SetTrussFrames as the only bottom
        /// frame.
        /// </summary>
        public Frame BottomChordFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public TrussPartDikme Dikme { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public TrussPartEgik Diagonal { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public TrussPartZigZag Zigzag { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsChangedparts()
        {

            return true;
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateOrUpdateFrames()
        {
            // Each chord list holds exactly one frame, so both frame properties must be set before
            // this runs.
            SetTrussFrames(new[] { TopChordFrame }, new[] { BottomChordFrame });


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool[] createvisibleinfos()
        {
            return default;

           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeneralTrussPart[] GetVisibleParts()
        {
            // This class has no Capraz part, so the array holds three entries in this order; an
            // entry is null until CreateTrussPartInner has run.
            GeneralTrussPart[] cons = new GeneralTrussPart[]
                {
                    Dikme,Diagonal, Zigzag
                };

            return cons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSlope(double slopeangle)
        {
            

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setmeshdirection()
        {
            // Only the top chord frame gets mesh_x; the bottom chord frame is left unchanged.
            TopChordFrame.Meshing_Direction = ShellMesher.MeshingDirections.mesh_x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateTrussPartInner()
        {
            
            // Each call replaces the earlier part objects with new ones owned by this truss.
            Dikme = new TrussPartDikme("Dikme", this);
            Diagonal = new TrussPartEgik("Diagonal", this);

            Zigzag = new TrussPartZigZag("Zigzag", this);
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateReferencePoints()
        {
        }
        /// <summary>
        /// Needs AxisRepresentationFrame and TopChordFrame to be set; SetDependedElements calls
        /// this right after the parts are created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {
            // The chords lie on the axis frame and on the top chord frame.
            TopChord = new Chord(AxisRepresentationFrame.Points);
            BottomChord = new Chord(TopChordFrame.Points);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            // Both end verticals are hidden, as in TrussTrapezBase.
            firsttvisible = false;
            lastvisible = false;
            
        }

        public override string TrussType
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

            // Returns null whatever copy data is passed, so callers get no copy from this method.
            return default;

            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {

            // Returns null as well, unlike GeneralTruss, which returns a new instance.
            return default;

           
        }
        #endregion
    }
}
