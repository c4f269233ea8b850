using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// The section tables the group sections take their default parts from.
    /// </summary>
    public static class ASectionProperty
    {
        public static SectionDataBaseType SteelCode => DataBaseManager.CurrentDataBase.SectionType;
    }

    /// <summary>
    /// The index-th row of the catalogue's equal angles, as an angle of its own (copy) or the
    /// catalogue's shape; the catalogue loaded is the one of the tables in use.
    /// </summary>
    public static class AnglesSectionStd
    {
        public static AnglesSection AngleSectionL(int index, SectionDataBaseType code, bool copy) => SectionStd.Get<AnglesSection>("Angle", index, copy);
    }

    /// <summary>
    /// The index-th row of the catalogue's I sections (IPE, HEA, HEB).
    /// </summary>
    public static class WideFlangeSectionStd
    {
        public static WideFlangeSection WideFlangeSectionD(int index, SectionDataBaseType code, bool copy) => SectionStd.Get<WideFlangeSection>("Flange", index, copy);

        public static WideFlangeSection WideFlangeSectionD(int index = 0) => WideFlangeSectionD(index, ASectionProperty.SteelCode, true);

        public static WideFlangeSection WideFlangeSection(int index, SectionDataBaseType code) => WideFlangeSectionD(index, code, true);
    }

    /// <summary>
    /// The index-th row of the catalogue's channels (UPN).
    /// </summary>
    public static class ChannelSectionStd
    {
        public static ChannelSection ChannelSectionD(int index, SectionDataBaseType code, bool copy) => SectionStd.Get<ChannelSection>("Tapper_Channel", index, copy);
    }

    /// <summary>
    /// The index-th row of the catalogue's rectangular tubes (RHS).
    /// </summary>
    public static class RectangularSectionStd
    {
        public static RectanglePipeSection RectangularSectionD(int index, SectionDataBaseType code) => SectionStd.Get<RectanglePipeSection>("Rectangle", index, true);
    }

    /// <summary>
    /// A plate: a rectangle as wide and as thick as given, lying.
    /// </summary>
    public static class PlateSectionStd
    {
        public static RectangleSection PlateSectionD(float width, float thickness, SectionDataBaseType code) => new RectangleSection(width, thickness);
    }

    static class SectionStd
    {
        /// <summary>
        /// An index past the end of the table takes its last (largest) row.
        /// </summary>
        public static T Get<T>(string group, int index, bool copy) where T : SectionDesigner.GeometricSection
        {
            var rows = SectionDataBase.GetSectionGroup(group).Sections;
            var row = (ArcelorSection)rows[System.Math.Min(index, rows.Length - 1)];
            return (T)(copy ? row.CreateShapeCopy() : row.Shape);
        }
    }
}
