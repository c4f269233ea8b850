using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class DetailBase
    {
        /// <summary>
        /// The connection's parts under the name the take-off reads.
        /// </summary>
        public Part[] JointParts => Parts;

        /// <summary>
        /// Total of what the connection's elements report by GetWeight.
        /// </summary>
        public double CalculateWeight()
        {
            return GetAllElements().Sum(x => x.GetWeight());
        }
    }
}
