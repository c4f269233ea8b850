using ZENTEZO.Structures.Tolerance;

namespace ZENTEZO.Structures.AutoDesigns
{
    /// <summary>
    /// One element of a detail fitted to another (GetFit).
    /// </summary>
    public class ElementInfo
    {
        public ElementInfo(StructureBaseElement element, StructureBaseElement fittedTo)
        {
            Element = element;
            FittedTo = fittedTo;
        }

        public StructureBaseElement Element { get; }

        public StructureBaseElement FittedTo { get; }
    }

    /// <summary>
    /// How a detail's elements are joined to the other side: the weld's size and tolerance class.
    /// </summary>
    public class OtherSideProperty
    {
        public WeldTol WeldTol { get; set; }
    }

    public static class ElementFits
    {
        /// <summary>
        /// The element fitted to the other one.
        /// </summary>
        public static ElementInfo GetFit(this StructureBaseElement element, StructureBaseElement other)
        {
            return new ElementInfo(element, other);
        }
    }
}
