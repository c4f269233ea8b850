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

        /// <summary>
        /// The element fitted onto the main one.
        /// </summary>
        public static ElementInfo FindFit(this StructureBaseElement element, StructureBaseElement main) => element.GetFit(main);

        /// <summary>
        /// The element with the other elements at the node welded on it.
        /// </summary>
        public static ElementInfo Connectto(this StructureBaseElement element, NodeSt node) => element.Connectto(new[] { node });

        /// <summary>
        /// The element with the other elements at the nodes welded on it.
        /// </summary>
        public static ElementInfo Connectto(this StructureBaseElement element, System.Collections.Generic.IEnumerable<NodeSt> nodes)
        {
            return element.GetFit(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Where(System.Linq.Enumerable.SelectMany(nodes, n => n?.StructureElements ?? new StructureElements.StructureElement[0]), e => e != element)));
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

    /// <summary>
    /// A member's results at its joints with the members beside it.
    /// </summary>
    public class FrameResult
    {
        public FrameResult(StructureElements.Frames.Frame frame)
        {
            Frame = frame;
            Results = new[] { new FrameJointResult { CriticalNodes = new[] { frame.StartNode, frame.EndNode } } };
        }

        public StructureElements.Frames.Frame Frame { get; }

        public FrameJointResult[] Results { get; }
    }

    /// <summary>
    /// The nodes where a member passes its forces on.
    /// </summary>
    public class FrameJointResult
    {
        public NodeSt[] CriticalNodes { get; set; }
    }
}
