using System.Collections.Generic;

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
    }
}
