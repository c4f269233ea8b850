namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Holds one part of a design result; it carries SafeFactor and colour from ResultBase.
    /// </summary>
    public class DesignResultPart:ResultBase
    {
        public DesignResultPart()
        {
            
        }

        public DesignResultPart(StructureElements.Frames.Frame frame)
        {
            Frame = frame;
        }

        /// <summary>
        /// The frame the part belongs to.
        /// </summary>
        public StructureElements.Frames.Frame Frame { get; }
    }
}
