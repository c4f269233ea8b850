using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.StructureElements
{
    // Members the connections use on the elements they connect.
    public abstract partial class StructureElement
    {
        /// <summary>
        /// Lines the element adds to the connection report.
        /// </summary>
        public List<string> ReportParagraphs { get; } = new List<string>();

        public void AddReportParagraph(string paragraph)
        {
            ReportParagraphs.Add(paragraph);
        }

        /// <summary>
        /// The parts, cuts and connectors of the element's connections.
        /// </summary>
        public ConnectionElement[] Connections => StructureElementDetails.SelectMany(x => x.ConnectionElements).ToArray();
    }
}
