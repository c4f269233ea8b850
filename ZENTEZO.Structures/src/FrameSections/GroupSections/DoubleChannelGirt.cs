/*
 * Builds a girt from two channels: a top channel placed over the web and a bottom channel in
 * normal position. Both are stored as named group parts. The two-channel constructor sets their
 * positions and names before storing them, then calls UpdateSection. CreateParts rebuilds the part
 * list from the two channels, finding or making the top one when it is missing. Only the bottom
 * channel is exposed as the dominant section.
 */
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections;

public partial class DoubleChannelGirt : SteelGroupSection
{
    #region ctor

    public DoubleChannelGirt()
    {
        bReplication = true;
        Attributes = GroupSectionAttributes.Non_Translation;
    }

    public DoubleChannelGirt(ChannelSection topsection, ChannelSection bottomsection)
        : this()
    {
        // The positions are set on the channels before they become parts, so the parts carry them.
        topsection.ModelingInformation.PositionType = TSectionPositionType.OverWeb;
        bottomsection.ModelingInformation.PositionType = TSectionPositionType.Normal;

        topsection.SectionName = "CUSTOM";
        bottomsection.SectionName = "CUSTOM";

        TopChannel = topsection;
        BottomChannel = bottomsection;
        UpdateSection();
    }

    #endregion ctor

    #region inh

    /// <summary>
    /// One dominant slot, index 1, and it maps to the bottom channel.
    /// </summary>
    public override int[] GetDominantSectionIndex() => new[] { 1 };

    public override GeometricSection GetDominantSection(int index)
    {
        switch (index)
        {
            case 1:
                return BottomChannel;

            default:
                return null;
        }
    }

    public override void SetDominantSection(GeometricSection section, int index)
    {
        switch (index)
        {
            case 1:
                // Any section that is not a ChannelSection throws InvalidCastException here.
                BottomChannel = (ZENTEZO.Structures.FrameSections.SingleSections.ChannelSection)section;
                break;
        }
    }

    protected override void UpdateName()
    {
        // The name follows the top channel, so a group built by the two-channel constructor reads
        // "CUSTOM Double Channel".
        Name = $"{TopChannel.SectionName} Double Channel";
    }

    /// <summary>
    /// Double Channel Girt
    /// </summary>
    protected override void CreateParts()
    {
        // Clearing first keeps repeated rebuilds from adding the channels twice.
        parts.Clear();
        ZENTEZO.Structures.Materials.FrameMaterial material = GetFrameMaterial();

        if (TopChannel == null)
        {
            // A missing top channel is first looked up by the group's own Name, then made by the
            // girt factory from the material's modulus and yield stress.
            TopChannel = ChannelSection.FindByName(Name);
            if (TopChannel == null) TopChannel = (new ZENTEZO.Engine.Sections().GetChannelGirtSection(material.ModulusofElasticity, material.YieldStress, Name)); ;
            // A found or made channel gets the same over-web position the constructor gives.
            TopChannel.ModelingInformation.PositionType = TSectionPositionType.OverWeb;
        }
        base.AddPart(TopChannel);

        base.AddPart(BottomChannel);
    }

    #endregion inh

    #region prop

    public ChannelSection TopChannel
    {
        get { return GetGroupSectionPart("TopChannel") as ChannelSection; }
        set { SetGroupSectionPart(value, "TopChannel"); }
    }

    public ChannelSection BottomChannel
    {
        get { return GetGroupSectionPart("BottomChannel") as ChannelSection; }
        set { SetGroupSectionPart(value, "BottomChannel"); }
    }

    /// <summary>
    /// The steel of the girt: the structure groups' default steel unless given.
    /// </summary>
    public ZENTEZO.Structures.Materials.FrameMaterial Material { get; set; }

    /// <summary>
    /// With no Material set, S235J2G3 is used.
    /// </summary>
    ZENTEZO.Structures.Materials.FrameMaterial GetFrameMaterial() => Material ?? FrameSteelMaterial.S235J2G3;

    #endregion prop
}
