using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class DetailBase
    {
        /// <summary>
        /// The connection's parts (the list its CreateConnection fills) under the name the take-off reads.
        /// </summary>
        public Part[] JointParts => parts.ToArray();

        /// <summary>
        /// Total of what the connection's parts and connectors report by GetWeight.
        /// </summary>
        public double CalculateWeight()
        {
            return parts.Sum(x => x.GetWeight()) + connector.Sum(x => x.GetWeight());
        }
    }
}
