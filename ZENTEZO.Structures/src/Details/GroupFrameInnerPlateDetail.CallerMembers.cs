using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Details
{
    // Values the callers of GroupFrameInnerPlateDetail set and read under these names.
    public partial class GroupFrameInnerPlateDetail
    {
        public ConstraintTypeEnum ConstraintType { get; set; }

        /// <summary>
        /// The inner plates laid between the two frames.
        /// </summary>
        public List<BattenPlate> BaseParts { get; } = new List<BattenPlate>();

        public float WeldThickness
        {
            get => GetPropertyValue(nameof(WeldThickness), 7f);
            set => SetPropertyValue(nameof(WeldThickness), value);
        }

        /// <summary>
        /// The battens detail on the same two frames: the inner plates take the sizes of its
        /// end plates.
        /// </summary>
        public GroupFrameBattens FrameBattens => ParentFrame1?.StructureElementDetails.OfType<GroupFrameBattens>().FirstOrDefault(x => x.ParentFrame2 == ParentFrame2) ?? new GroupFrameBattens();
    }

    public partial class GroupFrameBattens
    {
        /// <summary>
        /// The batten plates at the front (nearer the first frame's start) and at the back.
        /// </summary>
        public BattenEndPlates EndPlates => new BattenEndPlates(this);
    }

    public class BattenEndPlates
    {
        public BattenEndPlates(GroupFrameBattens battens)
        {
            var plates = battens.GetAllElements().OfType<BattenPlate>().ToArray();
            var frame = battens.ParentFrame1;
            if (frame == null)
                return;
            var mid = (frame.Start + frame.End) / 2;
            FrontPlates = plates.Where(x => (x.Position - mid).Dot(frame.DirectionX) < 0).ToArray();
            BackPlates = plates.Except(FrontPlates).ToArray();
        }

        public BattenPlate[] FrontPlates { get; } = new BattenPlate[0];

        public BattenPlate[] BackPlates { get; } = new BattenPlate[0];
    }
}
