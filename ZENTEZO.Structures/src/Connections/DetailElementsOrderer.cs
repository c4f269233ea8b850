using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Puts the elements of a detail in the order used when the joint is built.
    /// </summary>
    public class DetailElementsOrderer
    {
        /// <summary>
        /// AFTER 2021/12/29
        /// Daha önceden oluşturulmuş olan Drawelemnts fonksiyonu esas alınarak yazılmıştır 
        /// Hata olduğu tespit edilmiş ve işlev değiştirilmiştir
        /// zentezo.drawmodel içerisinde Drawelement sınıfından ulaşula bilinir
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ConnectionElement[] CreateUpdateOrdered(DetailBase detail)
        {
            // Returns null, not an empty array, so callers must check for null before indexing.
            return null;
        }
        /// <summary>
        /// Takes the containers already in order and gives each one an id for the general ordering.
        /// </summary>
        private static void SetIdForGeneralOrder(List<ElementContainer> containers)
        { }
    }
}
