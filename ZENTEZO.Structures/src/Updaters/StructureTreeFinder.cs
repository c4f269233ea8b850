/*
 * Walks outward from changed objects, through the details that join them and the groups that share
 * them, updating as it goes. FindStructureNotLoopWithUpdateRequiredObjects takes one step. For
 * each element's details it updates the other joined elements, then gathers every joined element
 * with its compound elements. It also updates and adds the groups sharing any input.
 * FindStructureTreeLoop repeats that step from everything gathered until a step adds nothing new,
 * then returns the collection.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Grids;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    public class StructureTreeFinder
    {
        private static UpdateStack FindStructureNotLoopWithUpdateRequiredObjects(StructureBaseElement[] objects)
        {
            if (objects == null) return new UpdateStack();
            if (objects.Length == 0) return new UpdateStack();
            var UpdateOrigins = objects;
            var stack = new UpdateStack();
            var DetailUsedElements = UpdateOrigins;

            for (int i = 0; i < DetailUsedElements.Length; i++)
            {
                var element = DetailUsedElements[i];
                // Objects that are not a StructureElement, or that have null details, give an
                // empty list and are skipped.
                var details = (DetailUsedElements[i] as StructureElement)?.StructureElementDetails ?? new DetailBase[0];
                if (details.Length == 0) continue;
                for (int j = 0; j < details.Length; j++)
                {
                    // The elements the detail joins with this one.
                    var elements = details[j].structures;
                    // Except also drops duplicates within the joined elements, so each is updated
                    // once per detail.
                    var detectedelements = elements.Except(new StructureBaseElement[] { element });

                    StructureElementUpdater.FullUpdateNotCompoundDetail(detectedelements.OfType<StructureElement>().ToArray());
                    foreach (var item in elements)
                    {
                        // The element itself is added too, and SetElements skips any that are
                        // already held.
                        stack.SetElements(new StructureElement[] { item });
                        stack.SetElements(item.CompoundElement ?? new StructureElement[0]);
                    }
                }
            }

            // The input is known to be non-empty here, so the first object picks the model, with
            // the current container as fallback.
            var master = objects[0].Structure ?? Global.DegiskenlikMerkezi.CurrentContainer.Structure;
            var groups = master.StructureGroups.Where(x => x.HaveCommonElement(objects)).ToArray();
            StructureGroupUpdater.FullUpdateWithStructureGroups(groups);
            stack.SetGroups(groups);
            return stack;
        }
        public static StructureBaseElement[] FindStructureTreeLoop(StructureBaseElement[] objects, bool findallloop = true)
        {
            UpdateStack stack = FindStructureNotLoopWithUpdateRequiredObjects(objects);
            while (true)
            {
                if (stack.Elements.Length > 0)
                {
                    StructureElementUpdater.FullUpdateNotCompoundDetail(stack.Elements);
                }

                if (stack.Groups.Length > 0)
                {
                    // Groups in the stack are laid again on every pass, including those already
                    // handled in earlier passes.
                    StructureGroupUpdater.FullUpdateWithStructureGroups(stack.Groups);
                }

                if (stack.Elements.Length > 0 || stack.Groups.Length > 0)
                {
                    UpdateStack st = FindStructureNotLoopWithUpdateRequiredObjects(
                        stack.Elements.OfType<StructureBaseElement>().ToArray());
                    // Another pass only when this one found objects not yet in the stack.
                    int count = stack.Count;
                    stack.Add(st);
                    // Add only ever grows the sets, so the count cannot fall. The loop ends on the
                    // first pass that adds nothing, and an empty start breaks out at once.
                    if (stack.Count > count)
                        continue;
                }
                break;
            }
            // Only base elements are returned, and elements come before groups and details.
            return stack.GetAll().OfType<StructureBaseElement>().ToArray();
        }
    }
}
