using Drawing.Entities;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureElements
{
    // Members of StructureElement that the structure groups use.
    public abstract partial class StructureElement
    {
        /// <summary>
        /// The highlight entity drawn while the element is selected (none until a view makes one).
        /// </summary>
        public EntityGroup SelectedEntity { get; set; }

        /// <summary>
        /// Called on each element before it joins a group's element list.
        /// </summary>
        internal virtual void BeforeCreateStructureGroup(StructureGroup group)
        {
        }

        /// <summary>
        /// The element joins the group: the group becomes its parent group.
        /// </summary>
        internal virtual void CreateStructureGroup(StructureGroup group)
        {
            ParentGroup = group;
        }

        /// <summary>
        /// A new element of type T carrying this element's properties (a member-by-member copy).
        /// </summary>
        protected T CreateCopyPropertiesBase<T>() where T : StructureElement
        {
            return (T)Clone();
        }
    }
}
