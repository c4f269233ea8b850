/*
 * Keeps two lists of the elements a connector depends on, one of connection elements and one of
 * structure elements, filled by two matching methods that skip nulls and duplicates; Parent reads
 * and writes ParentConnection.
 */
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public abstract partial class Connector
    {
        /// <summary>
        /// Connection elements and structure elements the connector has been registered to
        /// depend on (AddConnectorToConnectedElements).
        /// </summary>
        internal readonly List<ConnectionElement> dependedonconnectionelements = new List<ConnectionElement>();
        /// <summary>
        /// Filled only by ConnectedElementAboutToDependedOn, in the order elements first arrive.
        /// </summary>
        internal readonly List<StructureElement> dependedonstructureelements = new List<StructureElement>();

        /// <summary>
        /// Appends each new non-null element once, keeping first-seen order: [a, null, a, b] adds
        /// a, then b.
        /// </summary>
        internal void ConnectedElementAboutToDependedOn2(ConnectionElement[] elements)
        {
            // A null array adds nothing rather than throwing.
            if (elements == null) return;
            foreach (var item in elements)
                if (item != null && !dependedonconnectionelements.Contains(item))
                    dependedonconnectionelements.Add(item);
        }

        /// <summary>
        /// Same rules as the connection-element method, on the structure-element list.
        /// </summary>
        internal void ConnectedElementAboutToDependedOn(StructureElement[] elements)
        {
            if (elements == null) return;
            foreach (var item in elements)
                if (item != null && !dependedonstructureelements.Contains(item))
                    dependedonstructureelements.Add(item);
        }

        /// <summary>
        /// The connection the connector belongs to.
        /// </summary>
        public DetailBase Parent { get => ParentConnection; set => ParentConnection = value; }
    }
}
