using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// Truss part of the verticals: a vertical at each division point of the truss.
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
            // The members stand between the bottom chord (chord 1) and the top chord (chord 2) at
            // the truss\'s division points.
            return new ArrayDikme { Chord1 = truss.BottomChord, Chord2 = truss.TopChord, SplitInfo = truss.SplitInfo, GroupKey = Name };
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
            // The members stand between the bottom chord (chord 1) and the top chord (chord 2) at
            // the truss\'s division points.
            return new ArrayDikme { Chord1 = truss.BottomChord, Chord2 = truss.TopChord, SplitInfo = truss.SplitInfo, GroupKey = Name };
        }

    
    }
}
