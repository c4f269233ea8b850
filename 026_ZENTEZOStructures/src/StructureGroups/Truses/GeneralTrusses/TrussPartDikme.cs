using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// Truss part whose array builders yield no frame array, so callers must handle a null result
    /// from either truss type.
    /// </summary>
    public partial class TrussPartDikme : GeneralTrussPart
    {
        bool startAdded = false;
        bool endAdded = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussPartDikme() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ArrayFrame CreateArrayInner(Truss truss)
        {
            return null;
        }

        /// <summary>
        /// Always reports true; assigned values are discarded, so the first item cannot be hidden.
        /// </summary>
        public bool FirstVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Always reports true and ignores assignment, like FirstVisible.
        /// </summary>
        public bool LastVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ArrayFrame CreateArrayInner(Truss2 truss)
        {
            return null;
        }

    
    }
}
