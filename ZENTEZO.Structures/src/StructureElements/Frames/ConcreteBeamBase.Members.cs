namespace ZENTEZO.Structures.StructureElements.Frames
{
    public abstract partial class ConcreteBeamBase
    {
        /// <summary>
        /// Depth of the beam's section (the height of its bound).
        /// </summary>
        public float H => (float)((Frame)this).Height;
    }
}
