using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements
{
    // Members the tools (grid moves, clash check) use.
    public abstract partial class StructureElement
    {
        /// <summary>
        /// Lowest and highest corners and centre of the element's bounding box.
        /// </summary>
        public Vector3d MinPoint => GetBoundingBox().Min;

        public Vector3d MaxPoint => GetBoundingBox().Max;

        public Vector3d CenterOfGravity => (MinPoint + MaxPoint) * 0.5;

        /// <summary>
        /// While a copy runs: the copy made of this element, and on the copy the element it was
        /// made from.
        /// </summary>
        public StructureElement CopiedElement { get; set; }

        public StructureElement BaseElement { get; set; }

        public void ClearCopyInfo()
        {
            CopiedElement = null;
        }

        /// <summary>
        /// A new element of the same kind and properties, moved by the transformation (its own
        /// copy, CreateCopy); it belongs to the same structure but is not added to it. Members
        /// make their own copy.
        /// </summary>
        public virtual StructureElement NewDublicate(MatrixDG transformation)
        {
            var copy = CreateCopy(new CopyOperations.CopyData { Transform = transformation, OffsetVector = transformation.Transform(new Vector3d()) }) as StructureElement
                ?? throw new System.NotSupportedException(GetType().Name + " is not copied by the copier.");
            copy.Structure = Structure;
            return copy;
        }

        /// <summary>
        /// The loads placed on the element.
        /// </summary>
        public Load[] AppliedLoads => Structure?.GetLoadsOfObject(this) ?? new Load[0];

        public void AddLoad(Load load)
        {
            Structure?.Loads.AddLoad(this, load);
        }

        /// <summary>
        /// The other element is the same as this one: the same shape (IsShapeCongruent) and, with
        /// SameMode.DesignStructures, the same design type too.
        /// </summary>
        public bool IsSameElement(StructureElement other, SameMode mode)
        {
            if (other == null || !IsShapeCongruent(other, new ShapeCongruentOption()))
                return false;
            return !mode.HasFlag(SameMode.DesignStructures) || (this as Frames.Frame)?.DesingTyper?.ToString() == (other as Frames.Frame)?.DesingTyper?.ToString();
        }

        /// <summary>
        /// The element's copy in the copy (made by the transformation where the copier made none).
        /// </summary>
        public StructureElement GetByDNA(CopyOperations.CopyData data) => CopiedElement ?? NewDublicate(data.Transform);
    }
}
