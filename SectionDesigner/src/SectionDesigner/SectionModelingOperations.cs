using System.Drawing;
using SectionDesigner.Calculater;

namespace SectionDesigner
{
    /// <summary>
    /// The picture of a section (GeometricSection.SectionDepiction).
    /// </summary>
    public class SectionDepiction
    {
        private readonly GeometricSection section;

        public SectionDepiction(GeometricSection section)
        {
            this.section = section;
        }

        /// <summary>
        /// The section drawn unturned into a 200 x 200 picture.
        /// </summary>
        public Bitmap ToBitmap()
        {
            return section.GetSectionShapeData(ModelingInfo.SectionPolygonPointsType.HighQuality).GetBitmapImage(0, 200, 200);
        }
    }

    /// <summary>
    /// Conversions of the section values.
    /// </summary>
    public static class SectionValueExtensions
    {
        public static double ToDouble(this float value)
        {
            return value;
        }
    }

    /// <summary>
    /// The manual section values of a section (ConvertSectionPropertyToManuelsections).
    /// </summary>
    public static class SectionModelingOperations
    {
        /// <summary>
        /// The section with its values worked out from its shape, for the sections whose values
        /// are entered by hand.
        /// </summary>
        public static ManuelSection ConvertSectionPropertyToManuelsections(this GeometricSection section)
        {
            return new ManuelSection(section.GetSectionProperties());
        }
    }

    /// <summary>
    /// A section given by its values alone.
    /// </summary>
    public class ManuelSection
    {
        public ManuelSection(SectionProperties properties)
        {
            GetProperty = properties;
        }

        public SectionProperties GetProperty { get; }
    }
}
