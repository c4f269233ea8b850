using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Linq;
using System.Windows.Markup;
using ZENTEZO.Graphics;
using static ZENTEZO.Structures.Variables.DefaultNames;

// Members of BeamGroup that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from BeamGroup.cs.
namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class BeamGroup
    {
        protected void CreateElements()
        {
            Frames[0].InsertEdgeBeamsIfNone(Frames[0].Length * 0.05);
            // Both beams take their edge offset from the first beam's length. For the sample's
            // 21.5-long beam that is 1.075.
            Frames[1].InsertEdgeBeamsIfNone(Frames[0].Length * 0.05);
            foreach (var item in Frames)
            {
                // A section set on the group overrides each beam's own section.
                var section = (this.SheetingSection == null) ? item.SheetingSection : this.SheetingSection;
                if (section != null)
                {
                    item.InsertSheetingsIfNot(section);

                }
            }
        }

    }
}
