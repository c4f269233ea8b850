/*
 * Holds the settings and built frames of one steel truss as a StructureGroup: the chord and inner
 * shape objects, steel material, sections, end coordinates with per-axis start and end deltas,
 * chord, side and plane offsets, split settings and vertical dock flags. When the group is
 * refreshed, UpdateStructureGroupsInner runs the base refresh first and then CreateOrUpdateFrames,
 * and CreteAndUpdateChord runs the same frame step only when UserChord agrees. Built frames are
 * kept in separate collections for top chord, bottom chord and verticals, and are exposed as
 * arrays. Split settings are stored on the SplitInfo of the chord collection and reached through
 * several alias properties and through the array form that IcontainSplitInfo uses.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureGroups.Truses.TrussChordShapes;
using ZENTEZO.Structures.StructureGroups.Truses.TrussInnerShape;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureGroups.Truses.Sections;


namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public partial class Truss2: StructureGroup,IcontainSplitInfo,IAlingableFrame
    {
        /// <summary>
        /// All the collection fields and the vertical dock array have initializers, so they are
        /// created before this empty body runs; every other field keeps its language default until
        /// a setter or a caller fills it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Truss2()
        { 
        }


        /// <summary>
        /// Backing store for ChordShape; the shown code only stores and returns it, so it stays
        /// null until a caller sets it.
        /// </summary>
        TrussChordShapeBase chordshape;
        public TrussChordShapeBase ChordShape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordshape; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordshape = value; 
        }

        /// <summary>
        /// Backing store for InnerShape, kept apart from verticalDiagonalInnerShape below;
        /// assigning one does not change the other.
        /// </summary>
        TrussInnerShape.TrussInnerShape innetshape;
        public TrussInnerShape.TrussInnerShape InnerShape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => innetshape; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => innetshape = value; 
        }

        public override string MenuGroupType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Konstrüksiyon";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool IsVisibleForMenü()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
            
        }

        FrameSteelMaterial material;
        public FrameSteelMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => material; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => material = value; 
        }

        bool iSenableAutoSlopeAngle;
        public bool IsEnableAutoSlopeAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => iSenableAutoSlopeAngle; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => iSenableAutoSlopeAngle = value; 
        }

        float slopeangle;
        public float SlopeAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => slopeangle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => slopeangle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetSlope(double slopeangle)
        {

        }

        float slopeyuzde;
        public float SlopeYuzde
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => slopeyuzde; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => slopeyuzde = value; 
        }

        /// <summary>
        /// Type suffix markası
        /// </summary>
        public virtual string TrussType
        {
            // Subclasses override this to give their own type suffix; the base class always
            // reports "Generic".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Generic"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frame[] FindChord(IList<Frame> frames, bool top)
        {
            
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            // The new instance has the default state of a freshly constructed truss; none of this
            // instance's fields are assigned to it here.
            Truss2 truss = new Truss2();

            return truss;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AlingAxisForCopyTransform(MatrixDG matrix, FrameAxis hedefaxis)
        {

        }

        /// <summary>
        /// Built lazily by the MoveInfo getter and then reused, so every read after the first
        /// returns the same object.
        /// </summary>
        MoveInfo moveinfo;
        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first read creates the object and lists the three point types that must be
                // transformed during a move; later reads skip this branch, so changes made to the
                // returned object persist.
                if (moveinfo == null)
                    moveinfo = new MoveInfo
                    {
                        MustTransformPointTypes = new FramePointType[]
                        {
                            FramePointType.FramePointDoorRange,FramePointType.AsulKutlesi,FramePointType.WindRange
                        }
                    };

                return moveinfo;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsSame(StructureGroup element)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateTruss(Vector3d p1, Vector3d p2)
        {
            // Convenience overload that passes no columns, so the four-argument form must accept
            // null for both column arguments.
            CreateTruss(p1, p2, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateTruss(Vector3d p1, Vector3d p2, Column column1, Column column2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setcolumn(Column column1, Column column2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetDependedElements()
        {
            // Only the base class dependency setup runs here; this class adds no dependencies of
            // its own.
            base.SetDependedElements();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortColumn()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void trusscolumndistance(Frame frame, out double startdist, out double enddist)
        {
            startdist = 0;
            enddist = 0;
        }


        Column column1;
        public Column Column1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => column1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => column1 = value; 
        }

        Column column2;
        public Column Column2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => column2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => column2 = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateReferencePoints()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
            // The base update must run before the frames are rebuilt, because CreateOrUpdateFrames
            // works on whatever state the base update leaves behind.
            base.UpdateStructureGroupsInner();
            CreateOrUpdateFrames();
        }

        /// <summary>
        /// Reads and writes go straight to SplitInfo.DiagonalSplitPiece, so SplitInfo must not be
        /// null when this is used, or a NullReferenceException is thrown; setting SplitInfos to an
        /// empty array or null leads to that state.
        /// </summary>
        public float SplitPointOfsetDiagonal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.DiagonalSplitPiece.SplitPointOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.DiagonalSplitPiece.SplitPointOfset = value; 
        }

        /// <summary>
        /// Shares storage with IsSplitOfsetDiagonal2 because both reach the same DiagonalSplitPiece
        /// flag; changing one is seen through the other.
        /// </summary>
        public bool IsSplitOfsetDiagonal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.DiagonalSplitPiece.IsSplitOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.DiagonalSplitPiece.IsSplitOfset = value; 
        }

        /// <summary>
        /// Shares storage with IsSplitOfsetSide2 through SplitInfo.VerticalSplitPiece, and also
        /// needs a non-null SplitInfo.
        /// </summary>
        public bool IsSplitOfsetSide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.VerticalSplitPiece.IsSplitOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.VerticalSplitPiece.IsSplitOfset = value; 
        }

        /// <summary>
        /// Same target as SplitPointOfsetDiagonal: both properties read and write
        /// DiagonalSplitPiece.SplitPointOfset, so setting this one to 0.5 also makes
        /// SplitPointOfsetDiagonal read 0.5.
        /// </summary>
        public float SplitPointOfsetDiagonal2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.DiagonalSplitPiece.SplitPointOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.DiagonalSplitPiece.SplitPointOfset = value; 
        }

        /// <summary>
        /// Same target as IsSplitOfsetDiagonal; the two names are two views of one
        /// DiagonalSplitPiece flag.
        /// </summary>
        public bool IsSplitOfsetDiagonal2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.DiagonalSplitPiece.IsSplitOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.DiagonalSplitPiece.IsSplitOfset = value; 
        }

        /// <summary>
        /// Same target as IsSplitOfsetSide; both go through SplitInfo.VerticalSplitPiece.
        /// </summary>
        public bool IsSplitOfsetSide2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => SplitInfo.VerticalSplitPiece.IsSplitOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SplitInfo.VerticalSplitPiece.IsSplitOfset = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAutoSlope()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void setmeshdirection()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateAxis()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void calculateaxis(float rotationangle)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateTrussPart()
        {
            // Building a truss part goes through the chord step, so it is subject to the same
            // UserChord check before any frames are created or updated.
            CreteAndUpdateChord();
        }

        /// <summary>
        /// May be null; readers use the null-conditional operator and fall back to 0 when it is
        /// missing.
        /// </summary>
        TrussVerticalDiagonalInnerShape verticalDiagonalInnerShape;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateTrussPartInner()
        {

        }

        /// <summary>
        /// Frames of the top chord; TopChordBeams returns them as an array, and its GekTolerance is
        /// read by the start offset calculation.
        /// </summary>
        FrameCollection topchord = new FrameCollection();
        /// <summary>
        /// Frames of the bottom chord, returned by BottomChordBeams; its GekTolerance is read by
        /// the end offset calculation.
        /// </summary>
        FrameCollection bottomchord = new FrameCollection();

        /// <summary>
        /// Also the owner of the truss SplitInfo: the SplitInfo property reads and writes this
        /// collection's value, so a new truss starts with a split setting whose N is 4.
        /// </summary>
        FrameCollection chordcollection = new FrameCollection() { SplitInfo = new SplitInfo() { N = 4 } };
        /// <summary>
        /// Source of TrussFrames, which passes this collection to TrussVerticalGroup.GetStandart.
        /// </summary>
        FrameCollection verticalcollection = new FrameCollection();


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreteAndUpdateChord()
        {
            // UserChord acts as a gate; subclasses can return false to leave the existing frames
            // untouched.
            var us = UserChord();

            if (us == false)
                return;
            // Reached only when UserChord returned true; the same frame step also runs on every
            // UpdateStructureGroupsInner call, with no gate.
            CreateOrUpdateFrames();

        }

        public Frame[] TopChordBeams
        {
            // A new array is built on each read, so callers that index repeatedly should keep the
            // result instead of reading the property again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>topchord.ToArray(); 
        }

        public Frame[] BottomChordBeams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bottomchord.ToArray(); 
        }

        /// <summary>
        /// Because the top array comes first, the bottom chord frames start at index
        /// TopChordBeams.Length; for example, with 4 top and 3 bottom frames the result has 7
        /// entries and bottom frames occupy indexes 4 to 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame[] GetAllChordBeams()
        {
            //Hesaplamalarında uusmia dışında top ve bottom çubukların ayrı ayrı gerekli olmadı
            //Bu fonksiyonla ilk önce top sonrasında bottom a ait beamleri alıyoruz.
            return TopChordBeams.Concat(BottomChordBeams).ToArray();
        }

        ChordSection topchordsection;
        public ChordSection SectionTopChord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>topchordsection; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => topchordsection = value; 
        }

        ChordSection bottomchordsection;
        public ChordSection SectionBottomChord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bottomchordsection; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => bottomchordsection = value; 
        }

        VerticalDiagonalSection sectionvertical;
        public VerticalDiagonalSection SectionVertical
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sectionvertical; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sectionvertical = value; 
        }

        VerticalDiagonalSection sectiondiagonal;
        public VerticalDiagonalSection SectionDiagonal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sectiondiagonal; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sectiondiagonal = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLenght()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetChord(Chord topchord, Chord bottomchord, params Chord[] otherchords)
        {
        }


        bool isfirstverticalvisible;
        public bool IsFirstVerticalVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>isfirstverticalvisible; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => isfirstverticalvisible = value; 
        }

        bool islastverticalvisible;
        public bool IsLastVerticalVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => islastverticalvisible; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => islastverticalvisible = value; 
        }

        /// <summary>
        /// The base version reports the two stored flags unchanged; subclasses may override it to
        /// derive visibility in another way, so callers should use this method rather than reading
        /// the properties directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = IsFirstVerticalVisible;
            lastvisible = IsLastVerticalVisible;
        }

        ArcDirection arcdirection;
        public ArcDirection ArcDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => arcdirection = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => arcdirection; 
        }


        float topRadius;
        public float TopRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => topRadius = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => topRadius; 
        }

        float bottomRadius;
        public float BottomRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => bottomRadius = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bottomRadius; 
        }

        /// <summary>
        /// Base version always allows chord creation; an override that returns false makes
        /// CreteAndUpdateChord return early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool UserChord()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateOrUpdateFrames()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCordOfset(Frame[] chordframes)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCordOfset_and_olukmesafesi(Frame[] chordframes)
        {
        }

        /// <summary>
        /// The base version returns the same array it was given, without copying or filtering;
        /// overrides can replace or trim it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Frame[] GetModifyElements(Frame[] lastvalues)
        {
            return lastvalues;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void alingchord(Frame[] frames, ChordSection sec, bool top)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void alingvertical(Frame[] frames, VerticalDiagonalSection sec)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setplaneoutaling(FrameAlinger alinger)
        {
        }

        bool ischangediagonalframedirleftright;
        public bool IschangeDiagonalFrameDirLeftRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ischangediagonalframedirleftright; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => ischangediagonalframedirleftright = value; 
        }

        bool ischangeverticalframedirleftright;
        public bool IschangeVerticalFrameDirLeftRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ischangeverticalframedirleftright; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => ischangeverticalframedirleftright = value; 
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void alingdiagonal(Frame[] frames, VerticalDiagonalSection sec)
        {
        }

        Chord chordtop;
        public Chord TopChord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordtop; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordtop = value; 
        }

        Chord chordbottom;
        public Chord BottomChord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordbottom; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordbottom = value; 
        }

        /// <summary>
        /// The frames are appended to the inherited parts list in the order given; calling with no
        /// arguments appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParts(params ArrayFrame[] frameparts)
        {
            parts.AddRange(frameparts);
        }



        float solyagmurolukmesafesi;
        public float SolYagmurOlukMesafesi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => solyagmurolukmesafesi; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => solyagmurolukmesafesi = value; 
        }

        float sagyagmurolukmesafesi;
        public float SagYagmurOlukMesafesi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sagyagmurolukmesafesi; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sagyagmurolukmesafesi = value; 
        }
        TrussAlingType startAling;
        public TrussAlingType StartAling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startAling; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => startAling = value; 
        }

        TrussAlingType endAling;
        public TrussAlingType EndAling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endAling; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => endAling = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AlingColumn()
        {
        }


        /// <summary>
        /// Exposes the single SplitInfo as a one-element array; the setter keeps only the first
        /// element, so extra entries are dropped, and an empty or null array sets SplitInfo to
        /// null.
        /// </summary>
        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }

        /// <summary>
        /// Stored on chordcollection rather than in a field of this class, so replacing the chord
        /// collection's SplitInfo elsewhere changes what this returns.
        /// </summary>
        public SplitInfo SplitInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordcollection.SplitInfo; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordcollection.SplitInfo = value; 
        }

        /// <summary>
        /// Nullable, so a thickness that has not been given stays distinct from an explicit zero.
        /// </summary>
        float? gussetplatethickness;
        public float? GussetPlateThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => gussetplatethickness; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => gussetplatethickness = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSectionGussetPlateThickness()
        {

        }


        /// <summary>
        /// Section Editorde üstte yada altta gösterilecek olan kundağı yüksekliği.
        /// Depolanmıyor.Sadece kullanım içindir.
        /// </summary>
        public float Verticalofset { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }
        public float Ofset2 { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }
        public float Ofset3 { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAlingableFrame.SetRotationAngleNotUpdate(float angle, bool use90angleforrotatedock)
        {
        }

        float rotationangle;
        public float RotationAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => rotationangle; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => rotationangle = value; 
        }

        double _x1;
        public double X1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _x1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _x1 = value; 
        }

        double _y1;
        public double Y1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _y1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _y1 = value; 
        }

        double _z1;
        public double Z1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _z1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _z1 = value; 
        }

        double _x2;
        public double X2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _x2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _x2 = value; 
        }

        double _y2;
        public double Y2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _y2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _y2 = value; 
        }

        double _z2;
        public double Z2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _z2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _z2 = value; 
        }

        float startD1;
        public float StartD1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startD1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => startD1 = value; 
        }

        float startD2;
        public float StartD2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startD2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => startD2 = value; 
        }

        float startD3;
        public float StartD3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startD3; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => startD3 = value; 
        }

        float endD1;
        public float EndD1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endD1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => endD1 = value; 
        }

        float endD2;
        public float EndD2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endD2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => endD2 = value; 
        }

        float endD3;
        public float EndD3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endD3; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => endD3 = value; 
        }

        float chordofset1;
        public float ChordOfset1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordofset1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordofset1 = value; 
        }

        float chordofset2;
        public float ChordOfset2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chordofset2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chordofset2 = value; 
        }

        float topchordplaneinofsetstart;
        public float TopChordPlaneInStartOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => topchordplaneinofsetstart; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => topchordplaneinofsetstart = value; 
        }

        float topchordplaneinofsetend;
        public float TopChordPlaneInEndOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => topchordplaneinofsetend; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => topchordplaneinofsetend = value; 
        }

        float bottomchordplaneinofsetstart;
        public float BottomChordPlaneInStartOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bottomchordplaneinofsetstart; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => bottomchordplaneinofsetstart = value; 
        }

        float bottomchordplaneinofsetend;
        public float BottomChordPlaneInEndOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bottomchordplaneinofsetend; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => bottomchordplaneinofsetend = value; 
        }

        float sideofset1;
        public float SideOfset1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sideofset1; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sideofset1 = value; 
        }

        float sideofset2;
        public float SideOfset2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sideofset2; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sideofset2 = value; 
        }

        /// <summary>
        /// Computed on every read from the raw start coordinates plus the start deltas; for
        /// example, X1 = 100 and StartD1 = 5 give an X of 105, while Y and Z add StartD2 and
        /// StartD3 in the same way.
        /// </summary>
        public Vector3d StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Vector3d(_x1 + startD1, _y1 + startD2, _z1 + startD3);
        }

        /// <summary>
        /// Built the same way from the end coordinates and end deltas; X2 = 600 with EndD1 = -5
        /// gives an X of 595.
        /// </summary>
        public Vector3d EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Vector3d(_x2 + endD1, _y2 + endD2, _z2 + endD3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d calculate_lokal_ofset()
        {
            return new Vector3d(0, 0, 0);
        }

        /// <summary>
        /// The result depends on the switch over the local type value, which is set to 9, so the
        /// method returns the start deltas themselves, for example (5, 0, 0) when StartD1 = 5 and
        /// the other two are 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector3d CalculateStartEndOfset()
        {
            // The value chosen here selects the case; with 9 the chord offsets, sections and
            // tolerances are not read at all.
            int type = 9;

            switch (type)
            {
                case 0:
                    return new Vector3d(startD1 - ChordOfset1 - (float)((verticalDiagonalInnerShape?.ChordDiagonalBeakplank ?? 0) ), startD2, startD3);
                case 1:
                    return new Vector3d(startD1 - ChordOfset1 - SectionTopChord.TopMargin, startD2, startD3);
                case 2:
                    return new Vector3d(startD1 - (ChordOfset1 - topchord.GekTolerance)
                        - SectionTopChord.TopMargin, startD2, startD3);
                case 3:
                    //Gekcıvata
                    return new Vector3d(startD1 - ChordOfset1 - topchord.GekTolerance, startD2, startD3);

                case 15: //second chordofset2
                    return new Vector3d(startD1 - ChordOfset2 - SectionBottomChord.TopMargin, startD2, startD3);
                case 9:
                    return new Vector3d(startD1, startD2, startD3);


                default:
                    return new Vector3d(0, 0, 0);
            }
        }

        /// <summary>
        /// Mirrors the start calculation for the end deltas; with the local type set to 9 it
        /// returns (EndD1, EndD2, EndD3) unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector3d CalculateEndEndOfset()
        {
            int type = 9;

            switch (type)
            {
                case 0:
                    return new Vector3d(endD1 + ChordOfset2 + (float)((verticalDiagonalInnerShape?.ChordDiagonalBeakplank ?? 0)), endD2, endD3);
                case 1:
                    return new Vector3d(endD1 + ChordOfset2 + SectionBottomChord.TopMargin, endD2, endD3);
                case 2:
                    return new Vector3d(endD1 + ((ChordOfset2 - bottomchord.GekTolerance)
                        + SectionBottomChord.TopMargin), endD2, endD3);
                case 3:
                    //Gekcıvata
                    return new Vector3d(endD1 + ChordOfset2 - bottomchord.GekTolerance, endD2, endD3);

                case 15:
                    return new Vector3d(endD1 + ChordOfset1 - SectionBottomChord.TopMargin, endD2, endD3);
                case 9:
                    return new Vector3d(endD1, endD2, endD3);

                default:
                    return new Vector3d(0, 0, 0);
            }
        }

        /// <summary>
        /// The explicit interface implementation hands alignment callers the suggested axis, not a
        /// separately stored axis.
        /// </summary>
        ZENTEZO.FiniteElements.FrameAxis IAlingableFrame.Axis => this.Axis_Suggestion;

        /// <summary>
        /// Uses the first entry of FrpCollection and the Axis1 of its drawing point; an empty
        /// collection leaves nothing to read, so the truss must have its points set before this is
        /// used.
        /// </summary>
        public Vector3d DrawingAxis1 => Vector3d.GetTruevector(FrpCollection.FirstAndDefault().StructurePoint.DrawingPoint.Axis1) * 1;
        /// <summary>
        /// Same as DrawingAxis1, but uses the last entry of FrpCollection, so the two differ only
        /// when the end points carry different axes.
        /// </summary>
        public Vector3d DrawingAxis2 => Vector3d.GetTruevector(FrpCollection.LastAndDefault().StructurePoint.DrawingPoint.Axis1) * 1;

        /// <summary>
        /// Taken as the unit vector of the suggested axis, so its length is 1 whatever the axis
        /// span is.
        /// </summary>
        public Vector3d DrawingAxis3 => Axis_Suggestion.unitVectori;

        /// <summary>
        /// Maps onto the second slot of verticalDocks: true stores Right, false stores Left, and
        /// any stored value other than Right reads back as false.
        /// </summary>
        public bool Flipv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => verticalDocks[1] == TrussVerticalDock.Right; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => verticalDocks[1] = value ? TrussVerticalDock.Right : TrussVerticalDock.Left; 
        }

        /// <summary>
        /// Same mapping as Flipv2, applied to the third slot of verticalDocks.
        /// </summary>
        public bool Flipv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => verticalDocks[2] == TrussVerticalDock.Right; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => verticalDocks[2] = value ? TrussVerticalDock.Right : TrussVerticalDock.Left; 
        }

        /// <summary>
        /// Holds three dock values: slot 0 backs VerticalDock, and slots 1 and 2 back Flipv2 and
        /// Flipv3; every slot starts at the enum's default value.
        /// </summary>
        TrussVerticalDock[] verticalDocks = new TrussVerticalDock[3];
        public TrussVerticalDock VerticalDock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => verticalDocks[0]; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => verticalDocks[0] = value; 
        }

        /// <summary>
        /// Standart çubukları verir
        /// chord haricindekileri
        /// </summary>
        public Frame[] TrussFrames
        {
            // Built from verticalcollection only, so chord frames never appear in this array;
            // which frames count as standard is decided by TrussVerticalGroup.GetStandart.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => TrussVerticalGroup.GetStandart(verticalcollection);

        }

        #region validatetruss
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }
        #endregion


        #region p1c1m1

        BraceGroups.BraceFrameAlingType planeOutMainAling;
        public BraceFrameAlingType PlaneOutMainAling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planeOutMainAling; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => planeOutMainAling = value; 
        }

        PlaneAlingType planeOutAling;
        public PlaneAlingType PlaneOutAling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planeOutAling; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => planeOutAling = value; 
        }

        float planeOutOfset;
        public float PlaneOutOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planeOutOfset; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => planeOutOfset = value; 
        }
        #endregion

        private static string TopChordKey;
        private static string BottomChordKey;

        private static string VerticalKey;
        private static string DiagonalKey;

        private static string OtherKey;
        private static string ModifyFrameKey;
    }

}
