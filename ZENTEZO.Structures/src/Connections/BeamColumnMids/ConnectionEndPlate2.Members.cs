using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public partial class ConnectionEndPlate2
    {
        /// <summary>
        /// The parts the user has selected to edit together.
        /// </summary>
        public List<Part> SelectableParts { get; } = new List<Part>();

        public void SelectablePartsClear()
        {
            SelectableParts.Clear();
        }
    }
}
