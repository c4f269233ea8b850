/*
 * Holds the shared state of an abstract truss group: its steel material, slope settings, top and
 * bottom chords with their sections, the two supporting columns, end coordinates, and a set of
 * offsets and alignment choices. The chord members are reached through TopChord and BottomChord.
 * AlingColumn walks the top chord's members and sets each one's start offset from Column1 and its
 * end offset from Column2. The class also implements IcontainSplitInfo and IAlingableFrame, with
 * some IAlingableFrame members implemented explicitly, so those are reached only through that
 * interface.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureGroups.Truses.Sections;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;
using static System.Net.Mime.MediaTypeNames;
using ZENTEZO.Structures.Exceptions;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Alings;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Structures.Alings.PositionConstarints;
using SharpGLTF.Collections;
using ZENTEZO.Numerics;
namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public abstract partial class Truss : StructureGroup, IcontainSplitInfo, IAlingableFrame
    {
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this constructor, and over the many
        /// members marked the same way below, instead of stopping inside them.
        /// </summary>
        [DebuggerStepThrough]
		public Truss()
        {

        }

     

        public override string MenuGroupType => null;

        internal override void CreateSampleElement()
        {
           
        }

        internal override bool IsVisibleForMenü()
        {
            return true;
        }

        public FrameSteelMaterial Material { get; set; }
        public bool IsEnableAutoSlopeAngle { get; set; }
        public float SlopeAngle { get; set; }
        public float SlopeYuzde { get; set; }
        /// <summary>
        /// This property is get-only and virtual, so a derived truss supplies its own type text by
        /// overriding it.
        /// </summary>
        public virtual string TrussType { get; }

        private Frame[] FindChord(IList<Frame> frames, bool top)
        {
            return null;



        }
        [DebuggerStepThrough]
		public override StructureGroup CreateCopyProperties()
        {
            return null;
        }
        
        public override StructureGroup CreateCopy(CopyData data)
        {

            return null;
        }

        

        
        public override void Move(CopyData data)
        {


        }

        protected virtual void AlingAxisForCopyTransform(MatrixDG matrix,FrameAxis hedefaxis)
        {


        }
		public override MoveInfo MoveInfo { [DebuggerStepThrough] get => null; }

        [DebuggerStepThrough]
		public override bool IsSame(StructureGroup element)
        {


            return true;
        }
        [DebuggerStepThrough]
		public void CreateTruss(Vector3d p1, Vector3d p2)
        {
        }

        [DebuggerStepThrough]
		public void CreateTruss(Vector3d p1, Vector3d p2, Column column1, Column column2)
        {
            
        }
        [DebuggerStepThrough]
        private void setcolumn(Column column1, Column column2)
        {



        }


        [DebuggerStepThrough]
        protected internal override void SetDependedElements()
        {

        }

        [DebuggerStepThrough]
		private void SortColumn()
        {


        }
        [DebuggerStepThrough]
		private void trusscolumndistance(Frame frame, out double startdist, out double enddist)
        {


            startdist = 0;

            enddist = 0;

        }

        /// <summary>
        /// AlingColumn takes the start offset of each top chord beam from Column1 and the end
        /// offset from Column2. Swapping the two columns swaps which end each one trims, and both
        /// must be set before AlingColumn runs.
        /// </summary>
        public Column Column1 { get; set; }
        public Column Column2 { get; set; }


        [DebuggerStepThrough]
		protected virtual void UpdateReferencePoints()
        {


        }

        [DebuggerStepThrough]
		protected override void UpdateStructureGroupsInner()
        {


        }
        public float SplitPointOfsetDiagonal { get; set; }
        public bool IsSplitOfsetDiagonal { get; set; }
        public bool IsSplitOfsetSide { get; set; }
        public float SplitPointOfsetDiagonal2 { get; set; }
        public bool IsSplitOfsetDiagonal2 { get; set; }
        public bool IsSplitOfsetSide2 { get; set; }

        [DebuggerStepThrough]
		private void SetAutoSlope()
        {
        }

        [DebuggerStepThrough]
		protected virtual void setmeshdirection()
        {
        }


        [DebuggerStepThrough]
		public virtual void UpdateAxis()
        {


        }
        [DebuggerStepThrough]
		protected void calculateaxis(float rotationangle)
        {


        }

        [DebuggerStepThrough]
		protected void CreateTrussPart()
        {


        }


        /// <summary>
        /// This calls GetAllFrames on TopChord at each read, so a null TopChord throws here.
        /// AlingColumn reaches the chord members only through this property.
        /// </summary>
        public Frame[] TopChordBeams { [DebuggerStepThrough] get => TopChord.GetAllFrames(); }
        /// <summary>
        /// This works like TopChordBeams but reads BottomChord. AlingColumn never touches the
        /// bottom chord, so its members' offsets stay as they are.
        /// </summary>
        public Frame[] BottomChordBeams { [DebuggerStepThrough] get => BottomChord.GetAllFrames(); }

        [DebuggerStepThrough]
        public Frame[] GetAllChordBeams()
        {
            return null;


        }

        public ChordSection SectionTopChord
        {get;
            [DebuggerStepThrough]
            set;
        }
        public ChordSection SectionBottomChord { get; [DebuggerStepThrough] set; }
        public VerticalDiagonalSection SectionVertical { get; [DebuggerStepThrough] set; }
        public VerticalDiagonalSection SectionDiagonal { get; [DebuggerStepThrough] set; }

        [DebuggerStepThrough]
		public double GetLenght()
        {
            return 0;
        }

        [DebuggerStepThrough]
		public void SetChord(Chord topchord,Chord bottomchord ,params Chord[] otherchords)
        {



           
        }

        public bool IsFirstVerticalVisible { get; set; }
        public bool IsLastVerticalVisible { get; set; }
        public ArcDirection ArcDirection { get; set; }
        public float TopRadius { get;  set; }
        public float BottomRadius { get;  set; } 
        [DebuggerStepThrough]
		protected virtual bool UserChord()
        {
            return true;
        }

        [DebuggerStepThrough]
		protected virtual void CreateOrUpdateFrames()
        {


        }
        [DebuggerStepThrough]
		private void ResetCordOfset(Frame[] chordframes)
        {


        }

        [DebuggerStepThrough]
		private void SetCordOfset_and_olukmesafesi(Frame[] chordframes)
        {
        }

        [DebuggerStepThrough]
		protected virtual Frame[] GetModifyElements(Frame[] lastvalues)
        {
            return null;
        }

        [DebuggerStepThrough]
		private void alingchord(Frame[] frames, ChordSection sec, bool top)
        {





        }
        [DebuggerStepThrough]
		private void alingvertical(Frame[] frames, VerticalDiagonalSection sec)
        {





        }

        [DebuggerStepThrough]
		private void setplaneoutaling(Alings.FrameAlinger alinger)
        {


        }

        public bool IschangeDiagonalFrameDirLeftRight { get; set; }
        public bool IschangeVerticalFrameDirLeftRight { get; set; }
        [DebuggerStepThrough]
		private void alingdiagonal(Frame[] frames, VerticalDiagonalSection sec)
        {





        }

        /// <summary>
        /// TopChord is the source of TopChordBeams, so replacing it changes which members a later
        /// AlingColumn call adjusts.
        /// </summary>
        public Chord TopChord { get ; set ; }
        public Chord BottomChord { get ; set; }
        [DebuggerStepThrough]
		public void AddParts(params ArrayFrame[] frameparts)
        {


        }



        public float SolYagmurOlukMesafesi { get; set; }
        public float SagYagmurOlukMesafesi { get; set; }
        public TrussAlingType StartAling { get; set; }
        public TrussAlingType EndAling { get; set; }

        /// <summary>
        /// Sets the chord end offsets so each top chord beam meets the face of its supporting
        /// column instead of the column's axis. It needs Column1, Column2 and TopChord all
        /// non-null, or it throws NullReferenceException. An empty TopChordBeams leaves every
        /// offset unchanged.
        /// </summary>
        [DebuggerStepThrough]
		public void AlingColumn()
        {
            // Every beam's offsets come from the same two columns and differ only through what
            // AlingSideOfset returns for that beam. Any offsets already set on a beam are
            // overwritten.
            foreach (var frame in TopChordBeams)
            {
                // For example, a Column1 Height of 400 and an AlingSideOfset of 50 give a start
                // offset of 400 / 2 - 50 = 150. An AlingSideOfset larger than half the height
                // makes the offset negative.
                frame.SplitInfo.Start.Ofset = Column1.Height / 2 - Column1.SectionSide.AlingSideOfset(Column1.Axis, frame);

                // This mirrors the start case using Column2 and the End split point. The two ends
                // are computed independently, so columns with different heights or sections give
                // different offsets at each end.
                frame.SplitInfo.End.Ofset = Column2.Height / 2 - Column2.SectionSide.AlingSideOfset(Column2.Axis, frame);
            }


        }
        /// <summary>
        /// SplitInfo holds the truss's own split settings. AlingColumn writes to the SplitInfo of
        /// each top chord beam, not to this one.
        /// </summary>
        public SplitInfo SplitInfo { get; set; }

        public float? GussetPlateThickness { get; set; }

        [DebuggerStepThrough]
		private void SetSectionGussetPlateThickness()
        {
           
        }




        public float Verticalofset { [InternalUsedOnly] get; set; }
        public float Ofset2 { [InternalUsedOnly] get; set; }
        public float Ofset3 { [InternalUsedOnly] get; set; }

        /// <summary>
        /// This is an explicit implementation, so it can be called only through an IAlingableFrame
        /// reference, not on a variable typed as Truss.
        /// </summary>
        [DebuggerStepThrough]
		[InternalUsedOnly]
        void IAlingableFrame.SetRotationAngleNotUpdate(float angle, bool use90angleforrotatedock)
        {
           
        }


        public float RotationAngle { get; set; }
       

        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double Z1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
        public double Z2 { get; set; }

        public float StartD1 { get; set; }
        public float StartD2 { get; set; }
        public float StartD3 { get; set; }
        public float EndD1 { get; set; }
        public float EndD2 { get; set; }
        public float EndD3 { get; set; }
        public float ChordOfset1 { get; set; }
        public float ChordOfset2 { get; set; }
        public float TopChordPlaneInStartOfset { get; set; }
        public float TopChordPlaneInEndOfset { get; set; }
        public float BottomChordPlaneInStartOfset  { get; set; }
        public float BottomChordPlaneInEndOfset { get; set; }
        public float SideOfset1 { get; set; }
        public float SideOfset2 { get; set; }

        /// <summary>
        /// As a get-only auto property, StartPoint can be assigned only in a Truss constructor or
        /// initializer; no setter exists for other code to change it.
        /// </summary>
        public Vector3d StartPoint { [DebuggerStepThrough] get; }

        /// <summary>
        /// EndPoint follows the same rule as StartPoint and is fixed once construction of the Truss
        /// ends.
        /// </summary>
        public Vector3d EndPoint { get; }
        [DebuggerStepThrough]
        private Vector3d calculate_lokal_ofset()
        {
            return default;

        }

        [DebuggerStepThrough]
		protected Vector3d CalculateStartEndOfset()
        {
            return default;
        }

        [DebuggerStepThrough]
		protected Vector3d CalculateEndEndOfset()
        {
            return default;
        }

        /// <summary>
        /// This is an explicit interface property, visible only through IAlingableFrame. Being
        /// get-only, it can be assigned only during construction of a Truss.
        /// </summary>
        FrameAxis IAlingableFrame.Axis { [DebuggerStepThrough] get; }
        public Vector3d DrawingAxis1 { [DebuggerStepThrough] get; }
        public Vector3d DrawingAxis2 { [DebuggerStepThrough] get; }
        public Vector3d DrawingAxis3 { [DebuggerStepThrough] get; }

        public bool Flipv2 { get; set; }
        public bool Flipv3 { get; set; }

        public TrussVerticalDock VerticalDock { get; set; }

        /// <summary>
        /// TrussFrames has no setter, so its array reference can be replaced only from a Truss
        /// constructor, though the elements of that array remain writable.
        /// </summary>
        public Frame[] TrussFrames { [DebuggerStepThrough] get; }

        [DebuggerStepThrough]
		public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode) 
        {


            return true;
        }
        public BraceFrameAlingType PlaneOutMainAling { get; set; }
        public PlaneAlingType PlaneOutAling { get; set; }

        public float PlaneOutOfset { get; set; }
    }
}
