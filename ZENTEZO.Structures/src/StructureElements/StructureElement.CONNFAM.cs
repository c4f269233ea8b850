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

        /// <summary>
        /// The connections and details made on the element; one added is registered on it.
        /// </summary>
        public ElementDetails ConnectionElements => new ElementDetails(this);
    }

    public class ElementDetails
    {
        readonly StructureElement element;

        public ElementDetails(StructureElement element)
        {
            this.element = element;
        }

        public void Add(DetailBase detail)
        {
            if (element != null && !element.StructureElementDetails.Contains(detail))
                element.AddDetails(detail);
        }

        public void Add(Details.DetailLink link)
        {
            Add(link.Detail);
        }
    }
}
