namespace SectionDesigner
{
    // Members the connection parts read from a member's section.
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The section's outer sizes: B its width, H its height (its bound).
        /// </summary>
        public SectionDimensions Dimensions => new SectionDimensions((float)GetBound().Width, (float)GetBound().Height);

        /// <summary>
        /// Kind of the section, for the parts that place themselves differently on hollow ones.
        /// </summary>
        public virtual SectionTypes Type => SectionTypes.User;
    }

    public class SectionDimensions
    {
        public SectionDimensions(float b, float h)
        {
            B = b;
            H = h;
        }

        public float B { get; }

        public float H { get; }
    }

    /// <summary>
    /// Values of SectionTypes as the code names them.
    /// </summary>
    public enum SectionTypes
    {
        User,
        RectangleHollow,
        IBeam,
    }
}
