namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// A frame that is split into pieces by its split data.
    /// </summary>
    public abstract class SplittableFrameBase : Frame
    {
        public FrameArray.SplitInfo SplitData { get; set; }
    }
}
