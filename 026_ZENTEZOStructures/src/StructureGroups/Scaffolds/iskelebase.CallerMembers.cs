namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    // Values the callers of iskelebase set and read under these names.
    public partial class iskelebase
    {
        public BattenArrangement BattensArrangement { get; set; }

        public MovingType EndJointMovingType { get; set; }

        public BraceFrameExtensionType FrameUserOption { get; set; }

        public MovingType PreferJointMoving { get; set; }

        public MovingType StartJointMoveking { get; set; }

        public SlabType Type { get; set; }
    }
}
