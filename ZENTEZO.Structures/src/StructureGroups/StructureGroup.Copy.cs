using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureGroups
{
    // What the copier (Copyer) uses on a group.
    public abstract partial class StructureGroup
    {
        /// <summary>
        /// While a copy runs: the copy made of this group, and on the copy the group it was made
        /// from.
        /// </summary>
        public StructureGroup CopiedElement { get; set; }

        public StructureGroup BaseElement { get; set; }

        public void ClearCopyInfo()
        {
            CopiedElement = null;
        }

        /// <summary>
        /// The group's copy moved by the transformation (CreateCopy).
        /// </summary>
        public StructureGroup Dublicate(MatrixDG transformation)
        {
            return CreateCopy(new CopyData { Transform = transformation });
        }

        /// <summary>
        /// Empties the group of its members (the copier fills the copy with the members' copies).
        /// </summary>
        public void Reset()
        {
            ElementList = new GroupElementList(this);
        }

        /// <summary>
        /// The loads placed on the group.
        /// </summary>
        public Load[] AppliedLoads => Structure?.GetLoadsOfObject(this) ?? new Load[0];

        public void SetLoad(Load load)
        {
            Structure?.Loads.AddLoad(this, load);
        }

        /// <summary>
        /// One of the elements is a member of the group.
        /// </summary>
        public bool HaveCommonElement(StructureBaseElement[] elements)
        {
            return Elements.Any(e => elements.Contains(e));
        }

        /// <summary>
        /// Every member of the group has been copied.
        /// </summary>
        public bool ElementCopyExist()
        {
            return Elements.All(e => e.CopiedElement != null);
        }
    }
}
