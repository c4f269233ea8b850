/*
 * Declares SpacePurlin on PurlinGirtBase, with the space-truss members, section selectors,
 * distances and split setting it exposes, each marked NoInlining so the JIT does not inline it.
 * Apart from CreateCopyProperties, every method returns at once: void members change nothing, and
 * GetGroupFrames, GetTrussFrame, GetInnerSpacePurlinTruss and CreateSpaceBeam return null.
 * Property getters give fixed values (true for the two flags, null for the selectors and
 * InnerSplitInfo, default for the floats), and setters discard what they receive.
 * CreateCopyProperties hands back a fresh SpacePurlin built through the parameterless constructor.
 */
using System.Runtime.CompilerServices;
using Graphic = ZENTEZO.Graphics;
using Graphics = ZENTEZO.Graphics;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Bases;
using ZENTEZO.Structures.Helpers;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using Structures;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureElements.Joints;
using ZENTEZO.Structures.ModelExporter;
using ZENTEZO.Structures.Loads.LoadStructures;
using ZENTEZO.Structures.Geometries;
using ZENTEZO.Geometrics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using Xbim.Presentation.XplorerPluginSystem;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.StructureGroups.BraceGroups;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public class SpacePurlin :  PurlinGirtBase
    {
        /// <summary>
        /// FrameKey and SheetingKey are static, so one value each serves every SpacePurlin; both
        /// are set on type initialization from optxS called on fixed literals.
        /// </summary>
        public static string FrameKey = " ".optxS("nbZnonT9UdfgJ0qxtx");
        public static string SheetingKey = " ".optxS("uDd5NAbdIDAQbmqP4Y");
        /// <summary>
        /// Chains to PurlinGirtBase and sets nothing further, so no split info or selector is
        /// created here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpacePurlin()
            : base()
        {

        }


        /// <summary>
        /// Returns without making a sample element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
           
            
        }

        /// <summary>
        /// Runs this() first; the beams array is never read, so no purlin is built from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpacePurlin(params Frame[] beams) : this()
        {
            

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateChanges()
        {

        }



        /// <summary>
        /// Returns at once for any count of beams, storing none of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePurlin(params Frame[] beams)
        {


        }

        /// <summary>
        /// Null, not an empty array, so iterate only after a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Frame[] GetGroupFrames()
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetSplitForTruss()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d GetPlaneDirection()
        {
            return default;
        }
        /// <summary>
        /// Both the out frame and the result come back null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Truss GetTrussFrame(out Frame mainframe)
        {
            mainframe = null;
            return null;
        }
        /// <summary>
        /// The four corners are taken in, but no main frames are laid from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePurlin(Vector3d p1, Vector3d p2,Vector3d p3, Vector3d p4)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {

        }

        /// <summary>
        /// The update runs nothing, so no members, rods or sheeting appear when the group is
        /// refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {



        }
        /// <summary>
        /// The return is the whole body, so iscreate has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createparts(bool iscreate)
        {
            return;
            
        }
        /// <summary>
        /// Both flags read true whatever is assigned; their setters are empty statements.
        /// </summary>
        public bool IsCreateSheeting { [MethodImpl(MethodImplOptions.NoInlining)] get =>  true; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public bool AutoSnapTrussPoints { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }



        /// <summary>
        /// Returns at once, as do the flat and curved sheeting variants below, so no sheeting is
        /// laid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSheeting()
        {
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSheetingflat()
        {
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSheetingcurve()
        {
            return;
        }

        /// <summary>
        /// Returns without adding anything to the element list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateElements()
        {
            return;
        }

        /// <summary>
        /// Gives null for any points, index, count or directions passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StructureElement[] CreateSpaceBeam(Vector3d p1, Vector3d p2, int index,int totalindex, Vector3d frame1dir, Vector3d frame2dir)
        {
            return null;
        }
        /// <summary>
        /// Every selector getter returns null, so code reading a section through one must handle
        /// null; the setters drop the value.
        /// </summary>
        public SectionSelector BottomFrameSectionSelector { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public SectionSelector BottomDiagonalSectionSelector { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public SectionSelector TopDiagonalSectionSelector { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public SectionSelector TopDikmeSectionSelector { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        /// <summary>
        /// The float settings read 0 whatever is assigned.
        /// </summary>
        public float BottomDistance { [MethodImpl(MethodImplOptions.NoInlining)] get=>default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public float BottomFrameOfset { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
       
        public float InnerArrayStartEndOfset { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public float InnerArrayMıdOfset { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public float TopMainFrameWidth { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
      
        public float TopDiagonalMidDistance { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public float BottomDiagonalMidDistance { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }

        /// <summary>
        /// Null regardless of assignment, so reading N through it needs a null test.
        /// </summary>
        public SplitInfo InnerSplitInfo { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }

        /// <summary>
        /// Returns null instead of the truss frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame[][] GetInnerSpacePurlinTruss()
        {
            return null;
        }

        /// <summary>
        /// Both align helpers return without touching frames, points or the alinger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void Aling(SectionSelector selector,bool alingplane, params Frame[] frames)
        {
            
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void createframeaxisconstraint(SectionSelector secselector, bool alingplane, FrameAlinger alinger, params Vector3d[] points)
        {


        }

        /// <summary>
        /// The copy comes only from the parameterless constructor, so no selector, distance or
        /// split setting of this group is carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            SpacePurlin beam = new SpacePurlin();



            // Returned as StructureGroup; a caller needing SpacePurlin members must cast it.
            return beam;


        }

    }
}
