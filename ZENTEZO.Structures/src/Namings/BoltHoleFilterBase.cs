/*
 * Decides for each bolt anchor whether it is added, through the virtual Isadd; DrawingSolidOption
 * holds one such filter in its BoltHoleFilter field.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Namings
{
    public class BoltHoleFilterBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Isadd(BoltAnchorBase boltanchor)
        {
            return default(bool);
        }
    }
}
