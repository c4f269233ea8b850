using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
    public partial class LinearPatternBound
    {
        /// <summary>
        /// The limits of the bolt group's positions in its two directions.
        /// </summary>
        public LinearPatternBound(BoltAnchorBase bolts)
        {
            var pos = bolts.BoltsPositions;
            if (pos == null || pos.Length == 0) return;
            dir1start = pos.Min(p => p.x);
            dir1end = pos.Max(p => p.x);
            dir2start = pos.Min(p => p.y);
            dir2end = pos.Max(p => p.y);
        }
    }

    /// <summary>
    /// Bounds of circular bolt patterns.
    /// </summary>
    public static class LinearPatternRadialBuilder
    {
        public static LinearPatternBound GetBound(BoltRadial bolts, bool findedgedistances)
        {
            return new LinearPatternBound(bolts);
        }
    }
}
