using ZENTEZO.Structures.FrameSections.SingleSections;

namespace SectionDesigner
{
    // The flanges and web of a section as the AISC values of a group read them.
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// Where the web meets the flanges: Inside, the flanges stand out on both sides of it (I,
        /// T); Outside, on one side only (channels, angles and the others).
        /// </summary>
        public enum WebStatus { Inside, Outside }

        public WebStatus WebType => this is WideFlangeSection || this is TSection ? WebStatus.Inside : WebStatus.Outside;

        /// <summary>
        /// The flange's outstands left and right of the web, its thickness (Height) and the web's
        /// thickness; returns the longer outstand, the flange's unsupported length.
        /// </summary>
        public float GetFlangeInfo(out SectionFlangeInfo info)
        {
            var outstand = FlangeWidth - WebThickness;
            info = new SectionFlangeInfo { Height = this is ChannelSection c ? c.tf : (float)Tfs, WebAbsoluteWidth = WebThickness, WebType = WebType };
            if (WebType == WebStatus.Inside) info.LeftLength = info.RightLength = outstand / 2;
            else info.RightLength = outstand;
            return (float)System.Math.Max(info.LeftLength, info.RightLength);
        }

        /// <summary>
        /// The web's depth between the flanges.
        /// </summary>
        public double GetWebLenght(SectionFlangeInfo info) => Height - 2 * info.Height;

        /// <summary>
        /// The flange's whole width: its outstands and the web.
        /// </summary>
        public double GetFlangeLenght(SectionFlangeInfo info) => info.LeftLength + info.RightLength + info.WebAbsoluteWidth;

        /// <summary>
        /// The turn (degrees) of the flanges off square to the web: the sections here are made of
        /// plates meeting square.
        /// </summary>
        public double CalculateIntersectionAngle() => 0;

        /// <summary>
        /// The bottom flange's outstands left and right of the web (none for a T).
        /// </summary>
        public (double left, double right) GetAltLeft()
        {
            GetFlangeInfo(out var info);
            return this is TSection ? (0, 0) : (info.LeftLength, info.RightLength);
        }

        public float MaxThicknes() => GetMaxThicknes();
    }

    public class SectionFlangeInfo
    {
        public double LeftLength { get; set; }

        public double RightLength { get; set; }

        /// <summary>
        /// The flange's thickness.
        /// </summary>
        public float Height { get; set; }

        public double WebAbsoluteWidth { get; set; }

        public GeometricSection.WebStatus WebType { get; set; }
    }
}
