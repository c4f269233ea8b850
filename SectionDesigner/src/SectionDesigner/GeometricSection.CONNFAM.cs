namespace SectionDesigner
{
    // Members the connections read from a member's section.
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// Extent of the section along its X axis (its outline's width).
        /// </summary>
        public double OrgX => GetBound().Width;

        /// <summary>
        /// Extent of the section along its Y axis (its outline's height).
        /// </summary>
        public double OrgY => GetBound().Height;

        /// <summary>
        /// Flange thickness (of the upper flange).
        /// </summary>
        public double tf => tfs;

        /// <summary>
        /// Depth and width of the section's outline, which the haunch plates take.
        /// </summary>
        public double gamadepth()
        {
            return GetBound().Height;
        }

        public double gamawidth()
        {
            return GetBound().Width;
        }

        /// <summary>
        /// Flange width, flange and web thickness, and outline width (B).
        /// </summary>
        public double GetFlangeWidth() => FlangeWidth;

        public double GetThicknessFlange() => tfs;

        public double GetThicknessWeb() => WebThickness;

        public float B => GetBound().Width;

        /// <summary>
        /// The section's main sizes as the connections read them.
        /// </summary>
        public GeometricSectionInfo SectionInfo => new GeometricSectionInfo(this);
    }

    public class GeometricSectionInfo
    {
        private readonly GeometricSection section;

        public GeometricSectionInfo(GeometricSection section)
        {
            this.section = section;
        }

        /// <summary>
        /// Height of the section's outline.
        /// </summary>
        public double HeightOfSection => section.GetBound().Height;

        /// <summary>
        /// Thickness of the flange on the section's right (upper) side.
        /// </summary>
        public float ThicknessOfFlangeRight => (float)section.tfs;

        /// <summary>
        /// Width of the flange on the section's right (upper) side.
        /// </summary>
        public double WidthOfSectionRightFlange => section.GetFlangeWidth();
    }
}
