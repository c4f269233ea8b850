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

        public bool BasePlate { get; set; }

        public bool RemovableBack { get; set; }

        public bool HasOutThrottle { get; set; }

        public bool Filler { get; set; }

        public bool RemovableFront { get; set; }

        /// <summary>
        /// The kind of connection the detail is made as.
        /// </summary>
        public Connections.ConnectionTypeLinker TypeLinker { get; set; }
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

        /// <summary>
        /// The element with the others welded on it.
        /// </summary>
        public static ElementInfo GetFit(this StructureBaseElement element, System.Collections.Generic.IEnumerable<StructureBaseElement> others)
        {
            return new WeldedFit(element, System.Linq.Enumerable.ToArray(others));
        }
    }

    /// <summary>
    /// An element with others welded on it (each fitted to it).
    /// </summary>
    public class WeldedFit : ElementInfo
    {
        public WeldedFit(StructureBaseElement element, StructureBaseElement[] welded) : base(element, null)
        {
            Welded = welded;
        }

        public StructureBaseElement[] Welded { get; }
    }
}
