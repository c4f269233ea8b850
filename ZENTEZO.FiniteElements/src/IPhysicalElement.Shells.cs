namespace ZENTEZO.FiniteElements
{
    public partial interface IPhysicalElement
    {
        /// <summary>
        /// Finite-element nodes at the corners of the physical element (a shell takes its points
        /// from them).
        /// </summary>
        NodeFE[] Nodes { get; }
    }
}

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A physical element made of one material.
    /// </summary>
    public interface IHaveMaterial
    {
        MaterialFE Material { get; }
    }

    /// <summary>
    /// A physical surface element with a shell section.
    /// </summary>
    public interface ISectionElement
    {
        ShellSection Section { get; }
    }
}
