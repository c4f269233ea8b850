/*
 * Three static methods take a point list, or a list of polylines plus an offset, and return a
 * List<Vec2>. As written, every one of them returns null, so callers must handle a null result.
 * NoInlining keeps each one a separate call for the JIT.
 */
using System.Collections.Generic;
using Genel;
using System.Runtime.CompilerServices;

namespace GenelKesit
{
    public static class Geometri
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> NoktalariKapsayanCevre(List<Vec2> noktalar) => null;
        /// <summary>
        /// The overload with the extra byte argument also returns null, the same as the
        /// two-argument overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> ZimbalamaCevre(IList<List<Vec2>> mevcut, double ofset) => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> ZimbalamaCevre(IList<List<Vec2>> mevcut, double ofset, byte OfsetYontem) => null;

    }
}
