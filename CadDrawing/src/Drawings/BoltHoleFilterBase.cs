/*
 * Base for filters that decide, through Isadd, whether a bolt or anchor is taken in.
 */
using ZENTEZO.Structures.Connections.Connectors;

namespace CadDrawing.Drawings
{
    public abstract class BoltHoleFilterBase
    {
        protected BoltHoleFilterBase()
        {
        }

        public abstract bool Isadd(BoltAnchorBase boltanchor);
    }
}
