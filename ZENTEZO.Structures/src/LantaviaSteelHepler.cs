using ZENTEZO.Structures;
using ZENTEZO.SolidL;
using System.Linq;
using System.Numerics;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Zentezo 4cad  Helper for  ZENTEZO.Structures
    /// </summary>
    public static class LantaviaSteelHepler
    {
        /// <summary>
        /// Filtered  LantaVia types from <paramref name="source"/>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T[] FilterLantaviaElement<T>(T[] source)
        {
            // Returns null for any source, including an empty array, so callers cannot assume an
            // array comes back.
            return null;
        }

    }

}
