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
            rodgroup = new RodGroup();

        }

        /// <summary>
        /// The editor's Create Sheeting switch: the sheeting laid is taken off the group, and a new
        /// one laid over it when switched on (LaySheeting).
        /// </summary>
        protected void SwitchSheeting(bool iscreatesheeting, string framekey, string sheetingkey)
        {
            ElementList?.DeleteElements(sheetingkey);
            basesheting = null;
            LaySheeting(iscreatesheeting, framekey, sheetingkey);
        }

        /// <summary>
        /// As the dome lays its base sheeting: the group's sheeting, when asked for (as a new
        /// group is), laid over it by CreateSheeting once it stands on its main frames.
        /// </summary>
        protected void LaySheeting(bool iscreatesheeting, string framekey, string sheetingkey)
        {
            if (iscreatesheeting && MainFrame1 != null && MainFrame2 != null)
                CreateSheeting(iscreatesheeting, framekey, sheetingkey, basesheting ??= new Sheeting { Section = SheetingSection });
        }

        public override string MenuGroupType
        {
            get
            {

                return null;
            }
        }
        /// <summary>
        /// The rod group whose properties (section, material, single or double rods) the
        /// group's rods take; it lays them bay by bay.
        /// </summary>
        public RodGroup RodPropertyBase
        {
            get
            {
                return rodgroup;
            }

            internal set
            {
                rodgroup = value;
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

        public bool IsCreateRod
        {
            get
            {
                return iscreaterod;
            }

            set
            {
                iscreaterod = value;
            }
        }
        /// <summary>
        /// Lays the rods across the group's members, each bay's through RodPropertyBase, when
        /// IsCreateRod (as the members, once on each new element list).
        /// </summary>
        protected void CreateRod()
        {
            if (!iscreaterod || rodgroup == null || ElementList.FindGroupList(RodKey) != null)
                return;
            foreach (var bay in GetFrameColumns())
            {
                rodgroup.CreateRod(bay);
                ElementList.AddElements(rodgroup.RodFrames, RodKey);
            }
        }
        private Frame[][] GetFrameRows()
        {
            return null;
        }
        /// <summary>
        /// The group's members bay by bay, in order across the bay: the one bay between the
        /// group's two main frames.
        /// </summary>
        private Frame[][] GetFrameColumns()
        {
            return GetGroupFrames().Length < 2 ? new Frame[0][] : new[] { GetGroupFrames() };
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
