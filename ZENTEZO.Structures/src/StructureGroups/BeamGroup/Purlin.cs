/*
 * Builds a purlin group between two beams. CreatePurlin stores the beams as SourceFrames, turns
 * their end points into four corners and hands them to the frame-group base, which lays the main
 * frames before CreateChanges runs. Each update rebuilds in a fixed order: base update, members
 * under FrameKey, rods from PurlinGirtBase across those members, then sheeting over the main
 * frames. Switching IsCreateSheeting removes the laid sheeting before laying it again, and
 * LayOnDependedElements repeats the whole build from the stored beams.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class Purlin : PurlinGirtBase
    {

        /// <summary>
        /// Starts true, so a new purlin lays sheeting on its first update as soon as both main
        /// frames exist.
        /// </summary>
        internal bool iscreatesheeting = true;
        internal bool autosnaptruspoint = true;
        /// <summary>
        /// Keys of the group lists in ElementList; GetGroupFrames, CreateElements and the sheeting
        /// calls all look up by these strings, so lists stored under an old value are no longer
        /// found after a change.
        /// </summary>
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheeting";
        public Purlin()
        {

        }
        internal override void CreateSampleElement()
        {
        }
        /// <summary>
        /// Without a this() chain the PurlinGirtBase constructor still runs implicitly, so
        /// SectionSelector is IPE_160 and a RodGroup exists before CreatePurlin starts.
        /// </summary>
        public Purlin(params Frame[] beams)
        {
            CreatePurlin(beams);
            
        }
        protected internal override void CreateChanges()
        {
            base.CreateChanges();
        }
   
        /// <summary>
        /// Laid again on its two beams as they now stand.
        /// </summary>
        protected internal override void LayOnDependedElements() => CreatePurlin(SourceFrames);
        /// <summary>
        /// Needs exactly two beams; any other count returns with SourceFrames and the group
        /// unchanged.
        /// </summary>
        public void CreatePurlin(params Frame[] beams)
        {
            // A null array, as when SourceFrames is still null in LayOnDependedElements, throws
            // here on Length.
            if (beams.Length != 2)
                return;
            // The array itself is kept, so LayOnDependedElements rebuilds from the same two beams
            // after they move.
            SourceFrames = beams;
            CreatePurlin(beams[0].GetMinPoint(), beams[1].GetMaxPoint(),
                            beams[1].GetMinPoint(), beams[0].GetMaxPoint());
        }
        public override Frame[] GetGroupFrames()
        {
            // A missing ElementList or list yields an empty array, never null, so GetFrameColumns
            // can count it before any member is made.
            return ElementList?.GetElements<Frame>(FrameKey) ?? new Frame[0];
        }
        private void UpdateGroupFrames()
        {
         
        }

        public override Vector3d GetPlaneDirection()
        {
           return default;
        }
        private Truss FindTruss(out Frame frame)
        {

            frame = null;
            return null;
        }
        public void CreatePurlin(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The three point-align types are set only on the first call, all from the same points
            // p3, p1, p2; later rebuilds keep whatever they hold.
            if (this.STPointAlingType == null)
            {
                this. STPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this. CTPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.EdPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
            }
            // Reordered so that, for CreatePurlin(beams), the base receives beams[1] min, beams[0]
            // min, beams[1] max, beams[0] max: both minimum points first, then both maximum
            // points, second beam first each time.
            CreateFrameGroupBase(p3, p1, p2, p4);
        }
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The main frames are laid on the corners, then the group is built.
            base.CreateFrameGroupBase(p1, p2, p3, p4);
            // Runs after the base so the changes act on the corners and main frames just laid.
            CreateChanges();
        }
        protected override void UpdateStructureGroupsInner()
        {
            // The members are made again on the main frames.
            base.UpdateStructureGroupsInner();
            // CreateRod reads GetGroupFrames, so the members must exist first; UpdateSheeting
            // comes last and lays only when both main frames are set.
            CreateElements();
            CreateRod();
            UpdateSheeting();
        }
        private void SetCreateSheeting(bool value)
        {
            // Stored before SwitchSheeting, which deletes everything under SheetingKey, clears
            // basesheting and lays a new one only when value is true and both main frames exist.
            iscreatesheeting = value;
            SwitchSheeting(value, FrameKey, SheetingKey);
        }
        /// <summary>
        /// The editor's Create Sheeting box: switched, it lays the group's sheeting over it or
        /// takes it off (SetCreateSheeting).
        /// </summary>
        public bool IsCreateSheeting{
            get
            {
                return iscreatesheeting;
            }

            set
            {
                SetCreateSheeting(value);
            }
          
        }
        public bool AutoSnapTrussPoints{
            get
            {
                // Always true; assignments are dropped.
                return true;
            }

            set
            {
              
            }
          
        }
        /// <summary>
        /// Requires ElementList to be non-null. Members are generated, with null as the generator
        /// argument, only when no FrameKey list exists yet.
        /// </summary>
        protected void CreateElements()
        {
            // Each update starts a new element list; members already made on it stay.
            if (ElementList.FindGroupList(FrameKey) == null)
                ElementList.AddElements(CreateElements(null), FrameKey);
        }
        private void UpdateSheeting()
        {
            // Reads the stored flag, so a group switched off lays nothing, and basesheting is
            // reused when it is already set.
            LaySheeting(iscreatesheeting, FrameKey, SheetingKey);
        }
        private void AlignFrame(FrameAlinger alinger,  params Vector3d[] points)
        {
          
        }
       

    }
   
}
