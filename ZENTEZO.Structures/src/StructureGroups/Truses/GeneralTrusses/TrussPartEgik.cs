using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// The part used by the Pratt template.
    /// </summary>
    public partial class TrussPartEgik : GeneralTrussPart
    {
        /// <summary>
        /// deleteprev
        /// </summary>
        bool deleteprevious;
        /// <summary>
        /// deletenext
        /// </summary>
        bool deletenext;
        /// <summary>
        /// deletemid
        /// </summary>
        bool deletemid;
        /// <summary>
        /// deletelast
        /// </summary>
        bool deletelast;



        public TrussPartEgik()
        {

        }

        protected override ArrayFrame CreateArrayInner(Truss truss)
        {
            // The members stand between the bottom chord (chord 1) and the top chord (chord 2) at
            // the truss\'s division points.
            return new ArrayCaprazEgik { Chord1 = truss.BottomChord, Chord2 = truss.TopChord, SplitInfo = truss.SplitInfo, GroupKey = Name };
        }


        /// <summary>
        /// Ilk eleman gosterilsin mi?
        /// </summary>
        public bool FirstVisible
        {
            get => true;
            set { }
        }

        /// <summary>
        /// Son eleman gosterilsin mi?
        /// </summary>
        public bool LastVisible
        {
            get => true;
            set { }
        }

        /// <summary>
        /// Orta eleman gosterilsin mi?
        /// </summary>
        public bool ChangeDirectionMid
        {
            // As with the other flags, reads always return true and assigned values are not kept.
            get => true;
            set { }
        }

        /// <summary>
        /// Yon ters cevrilsin mi?
        /// </summary>
        public bool ChangeDirection
        {
            get => true;
            set { }
        }

        protected override ArrayFrame CreateArrayInner(Truss2 truss)
        {
            // The members stand between the bottom chord (chord 1) and the top chord (chord 2) at
            // the truss\'s division points.
            return new ArrayCaprazEgik { Chord1 = truss.BottomChord, Chord2 = truss.TopChord, SplitInfo = truss.SplitInfo, GroupKey = Name };
        }

    
    }
}
