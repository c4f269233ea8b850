namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Members the truss connections read from their pipe members.
    public partial class CirclePipeSection
    {
        /// <summary>
        /// The pipe's outer diameter (D).
        /// </summary>
        public float Diameter => D;
    }
}
