/*
 * Collects what must be updated when structure elements change. This covers the elements
 * themselves, the details that join any of them, and the structure groups that share one of them
 * or are laid on one. The model comes from the first element's structure, or from the current
 * container when the list is empty or that structure is null. Under the LANTAVIA_V2 model only
 * concrete elements of that kind are used to look up details and groups. The stack still starts
 * from all the given elements.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    internal class ElementEffectedFinder
    {
        internal static UpdateStack FindElementEffectedObjects(StructureElement[] elements)
        {
            //.net de lambda içinde func odluğu için fonksiyon paremetresine verilen listede değişiklik oluyor
            //multitread da sorunlar çıkarıyor
            List<StructureElement> fonstack = new List<StructureElement>(elements);

            var master = fonstack.FirstOrDefault()?.Structure ?? Global.DegiskenlikMerkezi.CurrentContainer.Structure;
            switch (master.ActiveModelType)
            {
                case STModelManagerType.LANTAVIA_V2:
                    var zentezo4celements = fonstack.Where(Extensions.IsConcreteElement_LANTAVIA).ToArray();
                    var zentezo4ddetails = finddetailfromElements(master, zentezo4celements);
                    var zentezo4cgroups = FindDependencyGroups(master, zentezo4celements);

                    // Only objects that are StructureBaseElement enter the starting stack. The
                    // details are widened through DetailEffectedFinder, so a dependent detail also
                    // brings its connections.
                    var zentezo4cstack = new UpdateStack(fonstack.OfType<StructureBaseElement>().ToArray());
                    zentezo4cstack.Add(DetailEffectedFinder.FindDetailEffectedObjects(zentezo4ddetails));
                    zentezo4cstack.Add(GroupEffectedFinder.FindGroupEffectedObjects(zentezo4cgroups));
                    zentezo4cstack.Add(GroupEffectedFinder.FindGroupEffectedObjects(zentezo4cgroups));

                    return zentezo4cstack;
                default:
                    // The default branch searches with every given element, not just the concrete
                    // ones.
                    var elementDetails = finddetailfromElements(master, fonstack.ToArray());
                    var elementGroups = FindDependencyGroups(master, fonstack.ToArray());

                    var elementStack = new UpdateStack(fonstack.OfType<StructureBaseElement>().ToArray());
                    elementStack.Add(DetailEffectedFinder.FindDetailEffectedObjects(elementDetails));
                    elementStack.Add(GroupEffectedFinder.FindGroupEffectedObjects(elementGroups));
                    elementStack.Add(GroupEffectedFinder.FindGroupEffectedObjects(elementGroups));

                    return elementStack;
            }
        }
        /// <summary>
        /// A detail is picked when any of its structures is one of the given elements, so no
        /// elements means no details. The check is a linear Contains on the array for every
        /// structure of every detail in the model.
        /// </summary>
        private static DetailBase[] finddetailfromElements(Structure master, params StructureElement[] elements)
        {
            //detaylar tüm elemanlar için arandı
            var details = master.Details.Where(x => x.structures.Any(s => elements.Contains(s))).ToArray();
            return details;
        }
        /// <summary>
        /// Groups are matched by sharing at least one element with the given set, or by being
        /// laid on one of them (their depended elements); those are laid again on it.
        /// </summary>
        private static StructureGroup[] FindDependencyGroups(Structure master, params StructureElement[] elements)
        {
            var groups = master.StructureGroups.Where(x => x.HaveCommonElement(elements)).ToArray();
            // A group is also taken when any element it depends on is in the set, even if it
            // shares no element with it.
            var laidon = master.StructureGroups.Where(x => x.GetDependedElements().Any(elements.Contains)).ToArray();
            // Laying the groups again is a side effect of this search, so the caller receives
            // groups that are already laid on their depended elements.
            foreach (var group in laidon)
                group.LayOnDependedElements();
            // Union keeps a group found both ways only once.
            return groups.Union(laidon).ToArray();
        }
    }
}
