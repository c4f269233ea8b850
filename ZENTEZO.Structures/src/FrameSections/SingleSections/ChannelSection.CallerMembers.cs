namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of ChannelSection set and read under these names.
    public partial class ChannelSection
    {
        public int AngleZ { get; set; }

        /// <summary>
        /// How the channel stands in a group (GroupSections.TSectionPositionType), held by the
        /// channel itself so that its copies hold their own.
        /// </summary>
        public ChannelModelingInformation ModelingInformation => new ChannelModelingInformation(this);

        internal GroupSections.TSectionPositionType positiontype;

        /// <summary>
        /// The flange width (b).
        /// </summary>
        public float B { get => b; set => b = value; }

        public override double FlangeWidth { get => b; set => b = (float)value; }

        /// <summary>
        /// The flange thickness (tf).
        /// </summary>
        public double FlangeThickness { get => tf; set => tf = (float)value; }

        /// <summary>
        /// The web thickness (tw).
        /// </summary>
        public float Thickness { get => tw; set => tw = value; }

        public double webthickness { get => tw; set => tw = (float)value; }

        /// <summary>
        /// The height (h).
        /// </summary>
        public float H { get => h; set => h = value; }

        /// <summary>
        /// The section itself, for callers that take the geometric section of a part.
        /// </summary>
        public SectionDesigner.GeometricSection GeometricSection { get => turned ?? this; set => turned = value; }

        /// <summary>
        /// The channel's outline as a group turned it (null: the channel itself).
        /// </summary>
        private SectionDesigner.GeometricSection turned;

        /// <summary>
        /// The top and bottom of the channel's outline as a group turned it.
        /// </summary>
        public new float MaxY => GeometricSection.GetBound().Ymax;

        public new float MinY => GeometricSection.GetBound().Ymin;

        /// <summary>
        /// The channel of that name in the section catalogue.
        /// </summary>
        public ChannelSection(string name) : this(FindByName(name))
        {
        }

        /// <summary>
        /// The full height, h.
        /// </summary>
        public double h_full => h;

        /// <summary>
        /// The flange's width clear of the web, b - tw.
        /// </summary>
        public double B2 => b - tw;

        /// <summary>
        /// A copy of the channel of that name in the section catalogue (null when none).
        /// </summary>
        public static ChannelSection FindByName(string name)
        {
            var row = System.Array.Find(DataBases.SectionDataBase.GetSectionGroup("Tapper_Channel").Sections, s => s.SectionName == name) as DataBases.ArcelorSection;
            return row?.CreateShapeCopy() as ChannelSection;
        }

        /// <summary>
        /// The radius of the roots between the web and the flanges (r1).
        /// </summary>
        public double RollRadius => r1;

        /// <summary>
        /// Takes the sizes and name of the given channel (a compound editor's choice) and its
        /// values from its outline.
        /// </summary>
        public void UpdateGeometricSection(SectionDesigner.GeometricSection section)
        {
            var c = (ChannelSection)section;
            (h, d, b, tw, tf, r1, r2, SectionName) = (c.h, c.d, c.b, c.tw, c.tf, c.r1, c.r2, c.SectionName);
            (FlangeSlope, tfFromToe) = (c.FlangeSlope, c.tfFromToe);
            UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// The channel of the series (UNP: the catalogue's UPN) of that height and flange width,
        /// with the catalogue's thicknesses, radii and flange slope.
        /// </summary>
        public ChannelSection(ChannelSections series, double h, double b)
            : this((ChannelSection)((DataBases.ArcelorSection)System.Array.Find(DataBases.SectionDataBase.GetSectionGroup("Tapper_Channel").Sections, s => s.SectionName == "UPN" + h && ((DataBases.ArcelorSection)s).B == b)).CreateShapeCopy())
        {
        }

        private ChannelSection(ChannelSection catalogued) : this(catalogued.h, catalogued.tw, catalogued.tf, catalogued.b)
        {
            SectionName = catalogued.SectionName;
            (r1, r2, FlangeSlope, tfFromToe) = (catalogued.r1, catalogued.r2, catalogued.FlangeSlope, catalogued.tfFromToe);
            UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// The section as the model's members take it.
        /// </summary>
        public SectionDesigner.GeometricSection StaticZENTEZOSection => this;

        /// <summary>
        /// The outer face of the channel's top flange (Side1), from the back of its web to the
        /// flange's toe, as thick as the flange.
        /// </summary>
        public SectionDesigner.SectionRegions.RegionEdgeLine GetFlangeLine(GroupSections.CXSubectionSide side)
        {
            return new SectionDesigner.SectionRegions.RegionEdgeLine(new ZENTEZO.Graphics.Vector2d(0, h / 2.0), new ZENTEZO.Graphics.Vector2d(b, h / 2.0), tf);
        }
    }

    /// <summary>
    /// Makes sections from their sizes.
    /// </summary>
    public static class GeometricSectionGenerator
    {
        /// <summary>
        /// A channel of flange thickness tf, height h, flange width b, web thickness tw and root
        /// and toe radii r1, r2.
        /// </summary>
        public static ChannelSection CreateChannel(double tf, double h, double b, double tw, float r1, float r2)
        {
            var channel = new ChannelSection((float)h, (float)tw, (float)tf, (float)b) { r1 = r1, r2 = r2 };
            channel.UpdateSectionMeshanicalProperty();
            return channel;
        }
    }

    /// <summary>
    /// Series of the channel catalogue.
    /// </summary>
    public enum ChannelSections
    {
        UNP,
    }

    public class ChannelModelingInformation
    {
        private readonly ChannelSection channel;

        public ChannelModelingInformation(ChannelSection channel) => this.channel = channel;

        public GroupSections.TSectionPositionType PositionType { get => channel.positiontype; set => channel.positiontype = value; }
    }
}
