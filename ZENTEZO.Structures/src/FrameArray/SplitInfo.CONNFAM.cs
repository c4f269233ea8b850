using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.StructureElements.RelaConnections;

namespace ZENTEZO.Structures.FrameArray
{
    // Members the column base connections (Foundations/ConnectionCFHac) use on their gusset split.
    public partial class SplitInfo
    {
        /// <summary>
        /// A split into n parts, made with the properties given.
        /// </summary>
        public SplitInfo(int n, SplitProperties properties) : this()
        {
            N = n;
            Properties = properties;
        }

        public SplitProperties Properties { get; set; }

        /// <summary>
        /// Distances along the member at which it is split (the splices' stations).
        /// </summary>
        public List<double> Stations { get; } = new List<double>();

        public void Add(double station)
        {
            Stations.Add(station);
            N = Stations.Count + 1;
        }

        /// <summary>
        /// The web ends of a column the split runs between, for the way the column's node is
        /// flipped: from the bottom of the web to its top, the other way round when the node is
        /// flipped about X.
        /// </summary>
        public IEnumerable<TunesForFrame> TunesForFrame(RelaNode.RelaType flip)
        {
            if (flip == RelaNode.RelaType.yflip || flip == RelaNode.RelaType.xyflip)
                return new[] { Connections.Foundations.TunesForFrame.TopWeb, Connections.Foundations.TunesForFrame.BottomWeb };
            return new[] { Connections.Foundations.TunesForFrame.BottomWeb, Connections.Foundations.TunesForFrame.TopWeb };
        }

        /// <summary>
        /// The properties a split is made with.
        /// </summary>
        public class SplitProperties
        {
        }
    }
}
