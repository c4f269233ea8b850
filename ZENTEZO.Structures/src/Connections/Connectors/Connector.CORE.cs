using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Members of Connector that the model's elements use.
    public abstract partial class Connector
    {
        /// <summary>
        /// The connectors this one is attached to (a bolt to its plates' welds...).
        /// </summary>
        public List<Connector> AttechedConnectors { get; } = new List<Connector>();

        /// <summary>
        /// This connector and the connectors attached to it.
        /// </summary>
        public Connector[] FindConnectedVarsExt()
        {
            return AttechedConnectors.Append(this).Distinct().ToArray();
        }
    }
}
