namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public abstract partial class FrameGroupBase
    {
        /// <summary>
        /// The group's members run on over their supports (continuous) rather than span by span,
        /// as set in the group editor.
        /// </summary>
        public bool IsContinuous { get; set; }
    }
}
