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
}
