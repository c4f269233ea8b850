/*
 * Group section of one welded channel, stored as the "mainsection" part. CreateParts reuses the
 * stored channel or finds one by Name. It copies the channel's flange and web thickness into the
 * group and adds the channel as the only part. The derived widths, c/t pairs and weld data all
 * read that channel. Each weld list describes two shop fillet welds: one on the Side1 flange line
 * and one on a line offset from it by -2.4. The AISC class is filled from the group's own computed
 * properties.
 */
using CoreApi;
using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections;

public class GroupSectionDoubleChannelWelded : SteelGroupSection
{
    public GroupSectionDoubleChannelWelded()
    {
        bReplication = true;
        Attributes = GroupSectionAttributes.Non_Translation;
    }

    public GroupSectionDoubleChannelWelded(ChannelSection angel) : this()
    {
        Channel = angel;
        UpdateSection();
    }

    #region inh

    public override int[] GetDominantSectionIndex() => new[] { 1 };

    public override GeometricSection GetDominantSection(int index)
    {
        switch (index)
        {
            case 1:
                return Channel;

            default:
                return null;
        }
    }

    public override void SetDominantSection(GeometricSection section, int index)
    {
        switch (index)
        {
            case 1:
                Channel = (ChannelSection)section;
                break;
        }
    }

    protected override void CreateParts()
    {
        parts.Clear();
        // Read before parts.Clear takes effect on the stored part, so an existing channel survives
        // the rebuild.
        ChannelSection baseSection = (ChannelSection)GetGroupSectionPart("mainsection");
        Channel = (baseSection is not null) ? (ChannelSection)baseSection : ChannelSection.FindByName(Name);
        // The group's flange and web are the channel's (its c/t pairs read them).
        tfs = Channel.tf;
        // The copied tf and tw are what tf, tw, tf_design and the c/t pairs read.
        WebThickness = Channel.tw;
        base.AddPart(Channel);
    }

    protected override void UpdateName()
    {
        // The name is "CAM" followed by randomid.
        base.Name = $"CAM{randomid}";
    }

    #endregion inh

    #region props

    public ChannelSection Channel
    {
        get { return GetGroupSectionPart("mainsection") as ChannelSection; }
        set { SetGroupSectionPart(value, "mainsection"); }
    }

    private SectionDesigner.ShapeSectionGraphicsData CreateShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType type)
    {
        return default(SectionDesigner.ShapeSectionGraphicsData);
    }

    /// <summary>
    /// One unit added to the flange thickness: tf 8 gives 9.
    /// </summary>
    public double tf_design => tf + 1;

    public double tw_design => tw + 1;

    /// <summary>
    /// Two channel widths plus one web: B 50 and web 6 give 106.
    /// </summary>
    public double B => Channel.B * 2.0f + Channel.webthickness;

    public float H => Channel.H;

    /// <summary>
    /// Depth between the flanges: H 200 and flange 10 give 180.
    /// </summary>
    public double d_H => H - 2 * Channel.FlangeThickness;

    /// <summary>
    /// Uses the group width B: 106 - 2 × 6 gives 94.
    /// </summary>
    public double d_B => B - 2 * Channel.webthickness;

    #endregion props

    #region method

    /// <summary>
    /// The flange outstand B2 is checked as a side part at tf. The web, h_full less both flanges,
    /// is checked as an inner part at tw: h_full 200 and tf 10 give 180.
    /// </summary>
    public override Ec3_ctpair[] GetEc3_ctpairs()
    {
        return new Ec3_ctpair[2]
        {
            new Ec3_ctpair()
            {
                Outstand = Channel.B2,
                Thickness = tf,
                PairType = Ec3pairthicknesstype.Side
            },
            new Ec3_ctpair()
            {
                Outstand = Channel.h_full - 2.0 * tf,
                Thickness = tw,
                PairType = Ec3pairthicknesstype.Inner
            }
        };
    }

    public override string ConvertToString()
    {
        return default(string);
    }

    public override SectionWeldSectionInfo[] GetWeldSectionInfo()
    {
        // These two lines are the same ones GetWeldInfo welds, in the same order.
        ChannelSection channel = Channel;
        return new SectionWeldSectionInfo[2]
        {
            new SectionWeldSectionInfo(channel.GetFlangeLine(CXSubectionSide.Side1), isclosedsgement:  true),
            new SectionWeldSectionInfo(channel.GetFlangeLine(CXSubectionSide.Side1).GetParationLine(-2.4f), isclosedsgement: true)
        };
    }

    public override SectionWeldInfo[] GetWeldInfo()
    {
        // Both welds share the same size figures and fillet type, and both are marked as shop
        // assembly.
        ChannelSection channel = Channel;
        return new SectionWeldInfo[2]
        {
            new SectionWeldInfo(channel.GetFlangeLine(CXSubectionSide.Side1), 6.0, 3.0, 0.0, false, true, JointWeldType.FW, FilletWeldType.Concavex, partialsection: true, flipwelddirection: false, "").SetAssembling(AssemblingType.Shop),
            new SectionWeldInfo(channel.GetFlangeLine(CXSubectionSide.Side1).GetParationLine(-2.4f), 6.0, 3.0, 0.0, false, true, JointWeldType.FW, FilletWeldType.Concavex, partialsection: true, flipwelddirection: false, "").SetAssembling(AssemblingType.Shop)
        };
    }

    public override AiscSectionClass GetAiscSectionClass(ZENTEZO.Structures.Materials.FrameMaterial material)
    {
        AiscSectionClass aiscSectionClass = new AiscSectionClass();
        // The arguments run in order: area, torsional shape factor, elastic then plastic modulus
        // about Z and then Y, torsion constant, warping, both radii of gyration, two zeros, Cw,
        // and a final zero. All of them are copied into a fresh instance.
        aiscSectionClass.CopyProperty(new AiscSectionClass(GetArea(), GetTorsionalShapeFactor(), GetSectionModulasZ(), GetSectionModulasZ(isPlustic: true), GetSectionModulasY(),
            GetSectionModulasY(isPlustic: true), GetTorsinalConstant(), GetWarping(), GetAxisXRadiusOfGyration(), GetAxisYRadiusOfGyration(), 0.0, 0.0, GetCw(), 0.0f));
        return aiscSectionClass;
    }

    public override void AssingManuelSectionProperty()
    {
        if (isassignedsectionproperty) return;
    }

    #endregion method
}
