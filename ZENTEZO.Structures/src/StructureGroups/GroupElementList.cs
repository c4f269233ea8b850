/*
 * Keeps a group's structure elements in named parts, each a key paired with an element array, and
 * lets callers add, replace, delete, look up and flatten them. Creating and destroying elements is
 * handed to AddElementsMethod, DestroyAllLists and DestroyOperation_OnlySelfElement, while the
 * code here picks the affected part by its key. A replacement first destroys the old elements,
 * then prepares the new ones against ParentGroup, and only then stores them under the same key.
 * Reads either pick one part by key or walk every part in list order.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups
{
    public partial class GroupElementList : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupElementList(StructureGroup parentgroup)
        {
            // The owning group is fixed here. Replacement passes it to each new element, and
            // deletion clears selections through its main group.
            ParentGroup = parentgroup;
        }
  
        public StructureGroup ParentGroup { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupElementList CreateCopy(StructureGroup parentgroup)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Elements are destroyed while the parts still reference them, and only then are the
            // parts dropped.
            DestroyAllLists();
            AllLists.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(StructureElement[] elements, string key)
        {
            AddElementsMethod(elements, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(StructureElement element, string key)
        {
            // A null single element is ignored rather than stored as an array holding null.
            if (element == null)
                return;

            AddElements(new StructureElement[] { element }, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetElementsMaxId()
        {
            // Starts at zero, so an empty list, or one whose ids are all zero or negative, yields
            // 0; ids 3, 7 and 5 yield 7.
            var max = 0;

            foreach (var element in AllLists)
            {
                foreach (var itemel in element.Elements)
                {
                    if (itemel.Id > max)
                        max = itemel.Id;
                }
            }

            return max;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(GroupElementListPart part)
        {
            AddElementsMethod(part.Elements, part.Key);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceElements(StructureElement element, string key)
        {
            ReplaceElements(new StructureElement[] { element }, key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceElements(StructureElement[] elements, string key)
        {
            // A null result means no part has this key or its array is null; in that case nothing
            // is destroyed or created.
            var oldelements = GetElements(key);

            if (oldelements == null)
                return;

            calulatereplaceoperation(elements,oldelements,key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteElementsExcept(params string[] excepkeys)
        {
            // The keys are copied to an array first because DeleteElements removes parts from
            // AllLists, which would break a live enumeration. With no except keys, every part is
            // deleted.
            foreach (var key in AllLists.Select(el=>el.Key).ToArray().ToList())
            {
                if (excepkeys.Any(el => el == key))
                    continue;

                DeleteElements(key);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupElementListPart FindGroupList(string key)
        {
            return AllLists.FirstOrDefault(el => el.Key == key);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteElements(string key)
        {
            // Selections are cleared on the main group even when no part matches the key.
            ParentGroup.GetMainGroup().ClearAllSelections();

            var gr = FindGroupList(key);
            if(gr!=null)
            {
                DestroyOperation_OnlySelfElement(gr.Elements);

                AllLists.Remove(gr);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calulatereplaceoperation(StructureElement[] newelements, StructureElement[] oldelements,string key)
        {
            // Old elements are destroyed before the new ones are prepared. The new array is stored
            // only after every new element has gone through both creation calls.
            for (int i = 0; i < oldelements.Length; i++)
            {
                DestroyOperation_OnlySelfElement(oldelements[i]);
            }

            for (int i = 0; i < newelements.Length; i++)
            {
                newelements[i].BeforeCreateStructureGroup(ParentGroup);
                newelements[i].CreateStructureGroup(ParentGroup);
            }


            var find = AllLists.FirstOrDefault(el => el.Key == key);
            // A new part is added when none carries the key; otherwise the existing part's array
            // is replaced whole.
            if (find == null)
            {
                var nl = new GroupElementListPart();
                nl.Elements = newelements;
                nl.Key = key;
                AllLists.Add(nl);
            }
            else
                find.Elements = newelements;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] GetElements<T>(string key)
        {
            var find = GetElements(key);

            // Returns null for an unknown key, otherwise only the elements of type T; for example,
            // a part with three elements of which two are T yields a two-item array.
            return find?.OfType<T>().ToArray();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetElements(string key)
        {
            // Hands back the stored array itself, so writing into its slots changes the part.
            return AllLists.FirstOrDefault(el => el.Key == key)?.Elements;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] GetAll<T>()
        {
            var res = new List<T>();
            if (AllLists == null)
                return res.ToArray();
            // The parts are copied before the walk, so the result lists parts in their order and
            // each part's elements in array order.
            foreach (var item in AllLists.ToArray())
            {
                foreach (var el in item.Elements.OfType<T>())
                {
                    res.Add(el);
                }
            }

            return res.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetAll()
        {
            var res = new List<StructureElement>();
            if (AllLists == null)
                return res.ToArray();


            foreach (var item in AllLists.ToArray())
            {
                foreach (var el in item.Elements)
                {
                    res.Add(el);
                }
            }

            return res.ToArray();
        }
    }

    public class GroupElementListPart : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupElementListPart()
        {
        }

        public string Key { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public StructureElement[] Elements { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupElementListPart CreateCopy()
        {
            // The copy shares the same Elements array with this part; assigning a new array to
            // either one later does not affect the other.
            GroupElementListPart newp= new GroupElementListPart();
            newp.Elements = Elements;
            newp.Key = Key;

            return newp;
        }
    }
}
