/*
 * Keeps only the FrameFE instances among the given elements, in their order, and makes one
 * ElementContainer for each through CreateContainer.
 */
namespace ZENTEZO.FiniteElements.Solvers
{
    public class ElementContainer
    {
        public ElementContainer(FrameFE element)
        {
           
        }
        public bool IstensionCompressionLimit;

        /// <summary>
        /// One container for each frame among the elements.
        /// </summary>
        public static ElementContainer[] CreateContainer(FiniteElement[] elements)
        {
            // Elements of other types are dropped, so an array with no frames gives an empty
            // array.
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<FrameFE>(elements), x => new ElementContainer(x)));
        }
    }
}
