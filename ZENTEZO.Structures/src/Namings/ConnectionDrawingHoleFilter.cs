/*
 * Bolt hole filter for a connection's drawing, built from that connection's detail and called
 * through the virtual Isadd it overrides from BoltHoleFilterBase.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Namings
{
    public class ConnectionDrawingHoleFilter : BoltHoleFilterBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionDrawingHoleFilter(DetailBase parentdetail)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Isadd(BoltAnchorBase boltanchor)
        {
            return default(bool);
        }
    }
}
