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

        private System.Drawing.Drawing2D.GraphicsPath shape;

        /// <summary>
        /// The section's outline as a path, kept once made (set to null to make it again).
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath Shape { get => shape ?? (shape = GetGeometricPath(out _)); set => shape = value; }

        /// <summary>
        /// The rectangle's four corners (counter-clockwise, centred), grown by the offset.
        /// </summary>
        public override ZENTEZO.Graphics.Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(Rectangle(B + 2 * sectionboundofset, H + 2 * sectionboundofset), 4));
        }
    }
}
