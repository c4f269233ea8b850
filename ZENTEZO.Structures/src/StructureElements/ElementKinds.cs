using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Whether a foundation detail is embedded in the element it carries.
    /// </summary>
    public enum EmbadmentStatus
    {
        NotEmbaded,
        Embaded,
    }

    /// <summary>
    /// A foundation detail; embedded in the element, it cuts it by its own cut.
    /// </summary>
    public abstract class FoundationBase : DetailBase
    {
        public EmbadmentStatus EmbadmentStatus { get; set; }

        public Cut CutFb { get; set; }
    }

    /// <summary>
    /// A bracing detail; a hidden one hides the element it holds.
    /// </summary>
    public abstract class BracingDetail : DetailBase
    {
        public bool IsHidden { get; set; }
    }

    /// <summary>
    /// An anchor detail; in the rebar view it is shown as it stands.
    /// </summary>
    public abstract class Anchor : DetailBase
    {
        public DetailBase InvertEntityForRebarShow(Anchor anchor)
        {
            return anchor;
        }
    }

    /// <summary>
    /// A compound member detail made of straight lines.
    /// </summary>
    public abstract class CompoundStrLine : DetailBase
    {
    }

    /// <summary>
    /// A concrete bar element.
    /// </summary>
    public abstract class ConcreteBar : StructureElement
    {
    }

    /// <summary>
    /// A linear element that carries loads as a group of its own.
    /// </summary>
    public abstract class LinearElement : StructureElement
    {
        /// <summary>
        /// Takes the element out of its load-carrying group.
        /// </summary>
        public void RemoveLoadableGroup()
        {
            StructureElementGroup?.RemoveStructureElement(this);
        }
    }

    /// <summary>
    /// Data an element keeps for the Lantavia scaffold system (the fields it carries are read by
    /// that system's exporter; nothing in the model reads them).
    /// </summary>
    public class lantaviadata
    {
    }

    /// <summary>
    /// How an element is written when the model is saved (the code names no value).
    /// </summary>
    public enum ElementSavingMode
    {
    }

    /// <summary>
    /// How an element is drawn reversed (the code names no value).
    /// </summary>
    public enum TersDrawingMode
    {
    }

    /// <summary>
    /// A steel line member joined to nodes, with rigid ends A and B.
    /// </summary>
    public abstract class SteelLine : StructureElement
    {
        readonly System.Collections.Generic.List<NodeSt> connectionnodes = new System.Collections.Generic.List<NodeSt>();

        public bool RigidEndA { get; set; }

        public bool RigidEndB { get; set; }

        public NodeSt[] ConnectionNodes => connectionnodes.ToArray();

        public void AddConnectionNode(NodeSt node)
        {
            if (!connectionnodes.Contains(node)) connectionnodes.Add(node);
        }

        public void ReMoveConnectionNode(NodeSt node)
        {
            connectionnodes.Remove(node);
        }
    }

    /// <summary>
    /// A solid (3D) element given by its nodes.
    /// </summary>
    public abstract class Element3D : StructureElement
    {
    }

    /// <summary>
    /// An element whose errors are checked before it is updated.
    /// </summary>
    public interface IErrorHaverrors
    {
    }

    /// <summary>
    /// An element that brings its errors up to date and updates itself.
    /// </summary>
    public interface IErrorhaveelement
    {
        void UpdateErrors();

        void Update();
    }

    /// <summary>
    /// Nodes found near a place: the model nodes and the finite-element nodes.
    /// </summary>
    public class FindNodeResult
    {
        public FindNodeResult(params NodeSt[] nodes)
        {
            NodeSts = nodes;
        }

        public FindNodeResult(ZENTEZO.FiniteElements.NodeFE node)
        {
            NodeFEs = new[] { node };
        }

        public NodeSt[] NodeSts { get; } = new NodeSt[0];

        public ZENTEZO.FiniteElements.NodeFE[] NodeFEs { get; } = new ZENTEZO.FiniteElements.NodeFE[0];
    }

    /// <summary>
    /// A slab whose area is meshed into nodes.
    /// </summary>
    public abstract class SlabBase : StructureElement
    {
        public SlabMeshArea MeshArea { get; } = new SlabMeshArea();
    }

    /// <summary>
    /// The nodes a slab's area is meshed into.
    /// </summary>
    public class SlabMeshArea
    {
        public System.Collections.Generic.List<NodeSt> Nodes { get; } = new System.Collections.Generic.List<NodeSt>();
    }

    /// <summary>
    /// Comparisons of the model's elements at their nodes.
    /// </summary>
    public static class StructureElementsComparer
    {
        /// <summary>
        /// The node is an end of one of its frames.
        /// </summary>
        public static bool IsFrameEndNode(NodeSt node)
        {
            return node.StructureElements.OfType<Frames.Frame>().Any(f => f.CheckNodeConnection(node) >= 0);
        }
    }
}
