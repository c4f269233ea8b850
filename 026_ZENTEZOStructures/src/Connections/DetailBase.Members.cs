using System.Collections.Generic;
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
        /// The connection's frames that meet another of its frames with their start (end) point.
        /// </summary>
        public List<ConnectionCuts.FrameCheckInfo> GetConnectedMembersStart() => GetConnectedMembers(true);

        public List<ConnectionCuts.FrameCheckInfo> GetConnectedMembersEnd() => GetConnectedMembers(false);

        private List<ConnectionCuts.FrameCheckInfo> GetConnectedMembers(bool start)
        {
            var frames = ConnectionStructureElements.OfType<StructureElements.Frames.Frame>().ToArray();
            return frames.Where(f => frames.Any(o => o != f && o.DistanceToAxis(start ? f.DrawStart : f.DrawEnd) < 1))
                .Select(f => new ConnectionCuts.FrameCheckInfo(f)).ToList();
        }

        /// <summary>
        /// Total of what the connection's parts and connectors report by GetWeight.
        /// </summary>
        public double CalculateWeight()
        {
            return parts.Sum(x => x.GetWeight()) + connector.Sum(x => x.GetWeight());
        }
    }
}
