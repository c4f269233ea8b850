using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public partial class PurlinConnectionAngleBolt
    {
        /// <summary>
        /// The beam frames the connection ties (the main frame, then the purlin).
        /// </summary>
        public Frame[] AllBeamFrames => new[] { MainFrame, SubFrame }.Where(x => x != null).ToArray();

        /// <summary>
        /// The purlin the angles are bolted to.
        /// </summary>
        public Frame ParentConnectedBeamFrames => SubFrame;

        /// <summary>
        /// The model the connection is measured in.
        /// </summary>
        public Structure Model => Structure;

        /// <summary>
        /// The bolt groups of the connection.
        /// </summary>
        public List<BoltConnector> SetBoots { get; } = new List<BoltConnector>();
    }
}
