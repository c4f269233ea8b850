namespace ZENTEZO.Structures
{
    // What the update order (Updaters.ElementPrioritySorter) keeps on an element.
    public abstract partial class StructureBaseElement
    {
        /// <summary>
        /// Elements with one sort id are updated together (-1: none given yet).
        /// </summary>
        public int SortId { get; set; } = -1;

        /// <summary>
        /// The element's place in the update order, lowest first.
        /// </summary>
        public double ElementPriority { get; set; }

        /// <summary>
        /// Set when the element's place in the update order is fixed.
        /// </summary>
        public bool Order { get; set; }
    }
}
