using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureGroups.BraceGroups;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Shared base for girts, purlins and space purlins, holding sag rod, sheeting and out-of-plane
    /// alignment options.
    /// </summary>
    public abstract partial class PurlinGirtBase : FrameGroupBase
    {
        /// <summary>
        /// This key is shared by every derived group type because the field is static.
        /// </summary>
        protected static string RodKey = "Rod";
        RodGroup  rodgroup;
         SheetingSection sheetingsection;
        public  Sheeting basesheting;
        bool iscreaterod = true;
        protected BraceFrameAlingType planeoutmainaling;
        protected PlaneAlingType planeoutaling;
        protected float planeoutofset;
        public PurlinGirtBase()
        {
            SectionSelector = SectionSelector.IPE_160;

        }

        public override string MenuGroupType
        {
            get
            {

                return null;
            }
        }
        /// <summary>
        /// Always returns null and the internal setter is empty, so no rod group is reachable here.
        /// </summary>
        public RodGroup RodPropertyBase
        {
            get
            {
                return null;
            }

            internal set
            {
               
            }
        }
        /// <summary>
        /// Always returns null; assigning a section is not kept.
        /// </summary>
        public SheetingSection SheetingSection
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// Always reads true; the setter is empty.
        /// </summary>
        public bool IsCreateRod
        {
            get
            {
                return true;
            }

            set
            {
            
            }
        }
        protected void CreateRod()
        {
        }
        private Frame[][] GetFrameRows()
        {
            return null;
        }
        private Frame[][] GetFrameColumns()
        {
            return null;
        }
        /// <summary>
        /// Returns the enum default, whatever was assigned.
        /// </summary>
        public BraceFrameAlingType PlaneOutMainAling
        {
            get
            {

                return default;
            }

            set
            {
            
            }
        }
        public PlaneAlingType PlaneOutAling
        {
            get
            {

                return default;
            }

            set
            {
               
            }
        }
        /// <summary>
        /// Always reads 0, so any offset set here is not applied.
        /// </summary>
        public float PlaneOutOfset{
            get
            {

                return 0;
            }

            set
            {
             
            }
        }
   
    }
}
