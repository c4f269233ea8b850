using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// The part used by the OnekcocukMakas and Gable templates.
    /// </summary>
    public partial class TrussPartCapraz : GeneralTrussPart
    {
        /// <summary>
        /// deletenext
        /// </summary>
        bool deletenext;
        /// <summary>
        /// deleteprev
        /// </summary>
        bool deleteprevious;
        /// <summary>
        /// deletecurrent
        /// </summary>
        bool deletecurrent;



        public TrussPartCapraz()
        {

        }

        protected override ArrayFrame CreateArrayInner(Truss truss)
        {
            // The members stand between the bottom chord (chord 1) and the top chord (chord 2) at
            // the truss\'s division points.
            return new ArrayX(truss.BottomChord, truss.TopChord, truss.SplitInfo) { GroupKey = Name };
        }


        /// <summary>
        /// Ilk eleman gosterilsin mi?
        /// </summary>
        public bool FirstVisible
        {
            // Reads always return true, and assigned values are not kept.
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
            return new ArrayX(truss.BottomChord, truss.TopChord, truss.SplitInfo) { GroupKey = Name };
        }

    
    }
}
