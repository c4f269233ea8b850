/*
 * A hole filter made for one connection detail. It stores that detail and takes in every bolt or
 * anchor.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;

namespace CadDrawing.Drawings
{
    public class ConnectionDrawingHoleFilter : BoltHoleFilterBase
    {
        DetailBase ParentDetail;

        public ConnectionDrawingHoleFilter(DetailBase parentdetail) : base()
        {
            this.ParentDetail = parentdetail;
        }

        /// <summary>
        /// Returns true whatever is passed, null included.
        /// </summary>
        public override bool Isadd(BoltAnchorBase boltanchor)
        {
            return true;
        }
    }
}
