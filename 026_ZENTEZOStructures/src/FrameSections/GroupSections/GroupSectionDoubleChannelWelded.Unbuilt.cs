using CoreApi.Design.SectionClass;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.FrameSections.SingleSections;

// Members of GroupSectionDoubleChannelWelded written against an API no part holds (a channel's
// flange lines and their parallels, shop weld infos of eleven values, the section's AISC values
// by Get* accessors and its assigned flag); only the left-out FrameModel.Unbuilt reads weld
// section infos and nothing calls AssingManuelSectionProperty: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from GroupSectionDoubleChannelWelded.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections;

public partial class GroupSectionDoubleChannelWelded
{
    public override SectionWeldSectionInfo[] GetWeldSectionInfo()
    {
        ChannelSection channel = Channel;
        // Both lines derive from the Side1 flange line, the second offset by -2.4 through
        // GetParationLine. GetWeldInfo uses the same two lines in the same order.
        return new SectionWeldSectionInfo[2]
        {
            new SectionWeldSectionInfo(channel.GetFlangeLine(CXSubectionSide.Side1), isclosedsgement:  true),
            new SectionWeldSectionInfo(channel.GetFlangeLine(CXSubectionSide.Side1).GetParationLine(-2.4f), isclosedsgement: true)
        };
    }

    public override SectionWeldInfo[] GetWeldInfo()
    {
        ChannelSection channel = Channel;
        // Both welds share type, arguments and shop assembly; only the line differs.
        return new SectionWeldInfo[2]
        {
            new SectionWeldInfo(channel.GetFlangeLine(CXSubectionSide.Side1), 6.0, 3.0, 0.0, false, true, JointWeldType.FW, FilletWeldType.Concavex, partialsection: true, flipwelddirection: false, "").SetAssembling(AssemblingType.Shop),
            new SectionWeldInfo(channel.GetFlangeLine(CXSubectionSide.Side1).GetParationLine(-2.4f), 6.0, 3.0, 0.0, false, true, JointWeldType.FW, FilletWeldType.Concavex, partialsection: true, flipwelddirection: false, "").SetAssembling(AssemblingType.Shop)
        };
    }

    public override AiscSectionClass GetAiscSectionClass(ZENTEZO.Structures.Materials.FrameMaterial material)
    {
        AiscSectionClass aiscSectionClass = new AiscSectionClass();
        // Arguments are positional and must follow the AiscSectionClass constructor order.
        aiscSectionClass.CopyProperty(new AiscSectionClass(GetArea(), GetTorsionalShapeFactor(), GetSectionModulasZ(), GetSectionModulasZ(isPlustic: true), GetSectionModulasY(),
            GetSectionModulasY(isPlustic: true), GetTorsinalConstant(), GetWarping(), GetAxisXRadiusOfGyration(), GetAxisYRadiusOfGyration(), 0.0, 0.0, GetCw(), 0.0f));
        return aiscSectionClass;
    }

    public override void AssingManuelSectionProperty()
    {
        if (isassignedsectionproperty) return;
    }
}
