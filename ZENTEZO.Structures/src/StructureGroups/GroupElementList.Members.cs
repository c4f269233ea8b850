using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups
{
    // The parts list GroupElementList's methods work on, and the helpers they call.
    public partial class GroupElementList
    {
        /// <summary>
        /// The parts of the list, one per key, in the order they were added.
        /// </summary>
        internal List<GroupElementListPart> AllLists = new List<GroupElementListPart>();

        /// <summary>
        /// Adds the elements under the key (after the elements already there) and makes the
        /// parent group their group.
        /// </summary>
        void AddElementsMethod(StructureElement[] elements, string key)
        {
            if (elements == null)
                return;

            foreach (var element in elements)
            {
                element.BeforeCreateStructureGroup(ParentGroup);
                element.CreateStructureGroup(ParentGroup);
            }

            var find = FindGroupList(key);
            if (find == null)
                AllLists.Add(new GroupElementListPart() { Key = key, Elements = elements });
            else
                find.Elements = find.Elements.Concat(elements).ToArray();
        }

        /// <summary>
        /// Deletes the elements of every part.
        /// </summary>
        void DestroyAllLists()
        {
            foreach (var part in AllLists.ToArray())
                DestroyOperation_OnlySelfElement(part.Elements);
        }

        void DestroyOperation_OnlySelfElement(params StructureElement[] elements)
        {
            foreach (var element in elements)
            {
                if (element != null && !element.IsDeleted)
                    element.Delete();
            }
        }
    }

    /// <summary>
    /// The elements of one key of a group's element list; an element added here joins the
    /// group's list under that key too.
    /// </summary>
    public class GroupElementKeyList<T> : List<T> where T : StructureElement
    {
        readonly GroupElementList list;
        readonly string key;

        public GroupElementKeyList(GroupElementList list, string key) : base(list.GetElements<T>(key) ?? new T[0])
        {
            this.list = list;
            this.key = key;
        }

        public new void Add(T element)
        {
            base.Add(element);
            list.AddElements(element, key);
        }

        /// <summary>
        /// The element is in the list (an element of another kind never is).
        /// </summary>
        public bool Contains(StructureElement element) => element is T item && Contains(item);

        public int IndexOf(StructureElement element) => element is T item ? IndexOf(item) : -1;
    }
}
