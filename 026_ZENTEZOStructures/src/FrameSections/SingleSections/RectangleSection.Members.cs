namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectangleSection
    {
        /// <summary>
        /// A solid rectangle b wide and h high (a square when both are equal).
        /// </summary>
        public static RectangleSection CreateSquare(float b, float h)
        {
            return new RectangleSection(b, h);
        }
    }
}
