/*
 * Declares the abstract base shared by Purlin and SpacePurlin on FrameGroupBase, with each member
 * marked NoInlining so the JIT does not inline it. Every accessor here reads a fixed value: null
 * for MenuGroupType, RodPropertyBase and SheetingSection, true for IsCreateRod, and default for
 * the plane-out alignment and offset. Setters keep nothing. CreateRod returns at once, and
 * CreateCopyProperties, GetRodFrames and getsplitframes all return null, so no rods or copies come
 * from this class.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO;
using ZENTEZO.Structures.Alings.PositionConstarints;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public abstract class PurlinGirtBase : FrameGroupBase
    {
      
       
        /// <summary>
        /// Chains to the FrameGroupBase constructor without setting a section or rod group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PurlinGirtBase()
            :base()
        {

        }

        public override string MenuGroupType { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }



        /// <summary>
        /// Null whatever is assigned, so a caller reading rod properties through it must test for
        /// null.
        /// </summary>
        public  RodGroup RodPropertyBase { [MethodImpl(MethodImplOptions.NoInlining)] get =>null; [MethodImpl(MethodImplOptions.NoInlining)] internal set {; } }
        public ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection SheetingSection { [MethodImpl(MethodImplOptions.NoInlining)] get =>null; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }

        /// <summary>
        /// Returns null instead of a copy; callers must handle a missing copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }


        /// <summary>
        /// Always true, yet nothing in this class lays rods from it.
        /// </summary>
        public bool IsCreateRod { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        #region Rod
        /// <summary>
        /// Static and shared by every subclass; it is set on type initialization from optxS called
        /// on a fixed literal.
        /// </summary>
        public static string RodKey = " ".optxS("PLIAmaC7VsvV2maJHt");

        /// <summary>
        /// Returns without adding any rods to the group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateRod()
        {
           
        }
       
        /// <summary>
        /// Both the rod-frame rows here and the split frames below come back null rather than
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frame[][] GetRodFrames()
        {
            return null ;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frame[][] getsplitframes()
        {
            
            return null;
        }
        #endregion

        /// <summary>
        /// The three plane-out settings read default or 0 whatever is assigned.
        /// </summary>
        public BraceFrameAlingType PlaneOutMainAling { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public PlaneAlingType PlaneOutAling { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public float PlaneOutOfset { [MethodImpl(MethodImplOptions.NoInlining)] get =>default; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
      
    }
}
