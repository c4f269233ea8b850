using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// The part used by the Warren template.
    /// </summary>
    public partial class TrussPartZigZag : GeneralTrussPart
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



        public TrussPartZigZag()
        {

        }

        /// <summary>
        /// Returning null makes CreateArray skip the visibility step and return null.
        /// </summary>
        protected override ArrayFrame CreateArrayInner(Truss truss)
        {
            return null;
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
            return null;
        }

    
    }
}
