/*
 * Carries tfb, ab, tfc and s as public fields for a welded connection. The static transverse
 * compression and tension helpers both take one as weldconinfo.
 */
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// Transverse Compression for included welded connection
    /// </summary>
    public class WeldedComInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldedComInfo()
        {
        }

        public double tfb;
        public double ab;
        public double tfc;
        public double s;
    }
}
