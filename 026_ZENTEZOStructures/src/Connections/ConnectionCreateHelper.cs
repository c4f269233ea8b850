using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using System;
using System.Collections.Generic;
using System.Windows;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Static helpers that test whether a joint being created matches joints that already exist.
    /// </summary>
    public static class ConnectionCreateHelper
    {
        /// <summary>
        /// Önceden oluşturulmuş olan birleşimler arasında , yapılmak istenen bağdaşım yapılmış mı diye kontrol yapar
        /// </summary>
        /// <param name="newconnection">yeni bağdaşım </param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExistSameConnectionFull(DetailBase newconnection)
        {
            // As written, this always returns false, so every new detail is treated as having no
            // existing match.
            return false;
        }

        /// <summary>
        /// Takes the structural members, their dependent elements and the detail type; as written,
        /// it always reports no match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExistSameConnection_fast(ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedelments, Type tip)
        {
            return false;
        }

        /// <summary>
        /// The optional detail is the one left out of the comparison, so a detail can be tested
        /// without matching itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool fastcontrolinner(Type testconenctiontype, ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedlements,DetailBase exceptconenction=null)
        {
            return false;
        }

        /// <summary>
        /// Always returns true for any pair of types, including null ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool oneintersectconnection(Type tip, Type tip2)
        {
            return true;

        }
        /// <summary>
        /// Returns the first value of IntersectionType for any inputs, even empty or null lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IntersectionType testequals<T>(List<T> elements1, T[] elements2)
        {
            return default(IntersectionType);
        }

    }
}
