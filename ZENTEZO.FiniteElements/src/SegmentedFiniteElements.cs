using System.Linq;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A two-node element that carries axial force only; the static solver leaves its stiffness
    /// as it is.
    /// </summary>
    public abstract class FiniteElementTruss : FiniteElement
    {
    }

    /// <summary>
    /// Section values of one segment of a segmented frame element.
    /// </summary>
    public struct SegmentParameters
    {
        public double E;
        public double A;
    }

    /// <summary>
    /// Stiffness areas of one segment: axial (A) and shear (As, As2).
    /// </summary>
    public class SegmentStructure
    {
        public double A;
        public double As;
        public double As2;
    }

    /// <summary>
    /// A frame element made of segments, each with its own section (Sections) and stiffness areas
    /// (Structures); nodes 0 and 2 are its ends, node 1 its inner node.
    /// </summary>
    public abstract class SegmentedFiniteElement : FiniteElement
    {
        public SegmentParameters[] Sections;
        public SegmentStructure[] Structures;

        public SegmentParameters GetParameters(int index)
        {
            return Sections[index];
        }
    }

    /// <summary>
    /// Segmented element whose ends are checked by the third theorem (all segments).
    /// </summary>
    public abstract class FiniteElementAccordingToTheorem3 : SegmentedFiniteElement
    {
    }

    /// <summary>
    /// Segmented element whose ends are checked by the second theorem (first three segments).
    /// </summary>
    public abstract class FiniteElementAccordingToTheorem2 : SegmentedFiniteElement
    {
    }

    public abstract partial class FiniteElement
    {
        /// <summary>
        /// True when the given degree of freedom is restrained at every node of the element.
        /// </summary>
        public bool DofControl(FreedomType dof)
        {
            return Nodes != null && Nodes.All(n => n.Restraint != null && n.Restraint.ToBoolArray()[(int)dof]);
        }
    }
}
