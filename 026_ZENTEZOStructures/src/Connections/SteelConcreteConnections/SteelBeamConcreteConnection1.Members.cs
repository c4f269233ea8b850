using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public partial class SteelBeamConcreteConnection1
    {
        /// <summary>
        /// The report lines of the part, one a line.
        /// </summary>
        public string SetReportParagraphPartsTest(PartPlate part)
        {
            return part == null ? string.Empty : string.Join(System.Environment.NewLine, part.ReportParagraphs);
        }
    }
}
