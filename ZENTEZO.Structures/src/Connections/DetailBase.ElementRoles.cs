using System.Linq;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Whether a detail is a connection or another detail.
    /// </summary>
    public enum DetailType
    {
        Connection,
        Detail,
    }

    // The detail's elements by role, as the copy tools read them.
    public partial class DetailBase
    {
        /// <summary>
        /// The detail's connectors (bolts, anchors, welds).
        /// </summary>
        public Connectors.Connector[] JointConnectors => connector.ToArray();

        /// <summary>
        /// While a copy runs: the copy made of this detail.
        /// </summary>
        public DetailBase CopiedElement { get; set; }

        public void ClearCopyInfo()
        {
            CopiedElement = null;
        }

        /// <summary>
        /// The details that depend on this one (copied and cleared with it).
        /// </summary>
        public DetailBase[] ConnectionSubElements => DetailConnections.ToArray();

        /// <summary>
        /// The structure elements the detail joins, as the list the copier extends.
        /// </summary>
        public System.Collections.Generic.List<StructureElement> GetConnectedItems()
        {
            return conection_structure_element ??= new System.Collections.Generic.List<StructureElement>();
        }

        /// <summary>
        /// Every element the detail joins has been copied.
        /// </summary>
        public bool ElementCopyExist()
        {
            return structures.All(e => e.CopiedElement != null);
        }

        public DetailType DetailType => this is Connection ? DetailType.Connection : DetailType.Detail;

        /// <summary>
        /// The structure elements the detail joins.
        /// </summary>
        public StructureElement[] structures => conection_structure_element?.ToArray() ?? new StructureElement[0];

        /// <summary>
        /// The elements of the model that hold the detail without being joined by it.
        /// </summary>
        public StructureElement[] slaves => Structure == null ? new StructureElement[0] :
            Structure.Elements.Where(e => e.StructureElementDetails.Contains(this) && !structures.Contains(e)).ToArray();

        /// <summary>
        /// Of the detail's elements, those left out of the analysis.
        /// </summary>
        public StructureElement[] slavesnotanalysis => structures.Concat(slaves).Where(e => e.IsNonAnalysisElement).ToArray();
    }
}

namespace ZENTEZO.Structures.Connections
{
    // What the smart copy (ConnectionIntelligentCopy) reads and fills on a connection.
    public abstract partial class Connection
    {
        /// <summary>
        /// A main connection is one that is not the copy of another (it has no same detail).
        /// </summary>
        public bool ismain => SameDetail == null;

        /// <summary>
        /// The genoms of the source connections found like this one.
        /// </summary>
        public System.Collections.Generic.List<Tools.CopyOperations.ConnectionIntelligentResult> containconnections { get; } = new System.Collections.Generic.List<Tools.CopyOperations.ConnectionIntelligentResult>();
    }
}
