using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the connection families read from the frames they connect.
    public partial class Frame
    {
        /// <summary>
        /// The frame's end points as the connections' key points.
        /// </summary>
        public Vector3d StartKeyPoint => DrawStart;

        public Vector3d EndKeyPoint => DrawEnd;

        /// <summary>
        /// The connection at the frame's start that joins it to another (non-column) frame, or
        /// null.
        /// </summary>
        public FrameEndConnection StartFrameConnection => FindEndConnection(StartNode, false);

        /// <summary>
        /// The connection at the frame's start that joins it to a column, or null.
        /// </summary>
        public FrameEndConnection StartColumnConnection => FindEndConnection(StartNode, true);

        private FrameEndConnection FindEndConnection(NodeSt node, bool tocolumn)
        {
            foreach (var detail in StructureElementDetails)
            {
                var others = detail.ConnectionStructureElements?.OfType<Frame>()
                    .Where(f => f != this && (f.StartNode == node || f.EndNode == node) && (f is Column) == tocolumn);
                if (others != null && others.Any())
                    return new FrameEndConnection(detail);
            }
            return null;
        }
    }

    /// <summary>
    /// A connection found at a frame end.
    /// </summary>
    public class FrameEndConnection
    {
        public FrameEndConnection(DetailBase item)
        {
            Item = item;
        }

        public DetailBase Item { get; }
    }
}
