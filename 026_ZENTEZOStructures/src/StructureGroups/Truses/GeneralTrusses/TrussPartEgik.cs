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

        /// <summary>
        /// Returning null makes CreateArray return null for this part.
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
            return null;
        }

    
    }
}
