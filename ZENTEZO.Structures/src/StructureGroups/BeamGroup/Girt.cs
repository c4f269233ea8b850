/*
 * Builds a girt between two columns. The columns' lowest and highest points become the four
 * corners, alignment types are taken from them on first build, and the base class lays the main
 * frames before CreateChanges builds the group. Each update remakes members, rod and sheeting from
 * the main frames, and IsCreateSheeting lays or removes the sheeting under the shared Frames and
 * Sheeting keys.
 */
using System.Linq;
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

    public partial class Girt : PurlinGirtBase
    {
        protected SectionSelector topsectionselector;
        bool iscreatesheeting = true;
        public float kaplama_yan_ofset1 = 0;
        public float kaplama_yan_ofset2 = 0;
        bool ischangedirection = false;
        /// <summary>
        /// These keys are static, so every girt files its frames and sheeting under the same two
        /// element-list keys.
        /// </summary>
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheeting";
        public Girt()
        {
        }

        internal override void CreateSampleElement()
        {

        }
        /// <summary>
        /// The father group comes from the first column, so an empty call throws before CreateGirt
        /// checks the count.
        /// </summary>
        public Girt(params Frame[] columns)
        {
            SetFatherGroup(columns.First());
            CreateGirt(columns);
            
            CreateElements();
        }
    
        public bool IsContainTopSectionSelector
        {
            get
            {
                return true;
            }

            set
            {
            }
        }
        public SectionSelector TopSectionSelector
        {
            get
            {
                return null;
            }

            set
            {
            }
        }
        public  void CreateGirt(params Frame[] columns)
        {
            // Any count other than two columns leaves the girt as it is.
            if (columns.Length != 2)
                return;
            SourceFrames = columns;
            // The corners go in order: column 0 min, column 1 min, column 1 max, column 0 max.
            CreateGirt(columns[0].GetMinPoint(),
                       columns[1].GetMinPoint(),
                       columns[1].GetMaxPoint(),
                       columns[0].GetMaxPoint());
        }
        /// <summary>
        /// Laid again on its two columns as they now stand.
        /// </summary>
        protected internal override void LayOnDependedElements() => CreateGirt(SourceFrames);
        public  void CreateGirt(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // These are set only on first build, and all three alignment types come from the same
            // three corners: p3, p1, p2.
            if (this.STPointAlingType == null)
            {
                this.STPointAlingType = AlignSerializationHelper.GetObjectFromPoints < PointAlignType>(p3, p1, p2);
                this.CTPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.EdPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
            }

            // The corners are passed as p3, p1, p2, p4, so from two columns the base gets column 1
            // max, column 0 min, column 1 min, column 0 max.
            CreateFrameGroupBase(p3, p1, p2, p4);
        }
        /// <summary>
        /// The main frames are laid on the corners, then the group is built (CreateChanges).
        /// </summary>
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            base.CreateFrameGroupBase(p1, p2, p3, p4);
            CreateChanges();
        }
        /// <summary>
        /// The flag is stored before SwitchSheeting, so UpdateSheeting, which reads it, agrees with
        /// the switch.
        /// </summary>
        private void SetCreateSheeting(bool value)
        {
            iscreatesheeting = value;
            SwitchSheeting(value, FrameKey, SheetingKey);
        }
        /// <summary>
        /// The editor's Create Sheeting box: switched, it lays the group's sheeting over it or
        /// takes it off (SetCreateSheeting).
        /// </summary>
        public bool IsCreateSheeting
        {
            get
            {
                return iscreatesheeting;
            }

            set
            {
                SetCreateSheeting(value);
            }
        }
        protected override void UpdateStructureGroupsInner()
        {
            // The members are made again on the main frames.
            base.UpdateStructureGroupsInner();
            CreateElements();
            CreateRod();
            UpdateSheeting();
        }
      
        public bool IsChangeDirection
        {
            get
            {
                return true;
            }

            set
            {
            }
        }
        public override Vector3d GetPlaneDirection()
        {
            return default;
        }
        protected void CreateElements()
        {
            // Each update starts a new element list; members already made on it stay.
            if (ElementList.FindGroupList(FrameKey) == null)
                ElementList.AddElements(CreateElements(null), FrameKey);
        }
        /// <summary>
        /// Gives an array with no frames when there is no element list or the lookup gives null.
        /// </summary>
        public override Frame[] GetGroupFrames()
        {
            return ElementList?.GetElements<Frame>(FrameKey) ?? new Frame[0];
        }
        private void UpdateSheeting()
        {
            LaySheeting(iscreatesheeting, FrameKey, SheetingKey);
        }
        private void AlignFrame(FrameAlinger alinger , SectionSelector selector , params Vector3d[] points)
        {
        }
        public override void Move(CopyData data)
        {

        }

    }


}
