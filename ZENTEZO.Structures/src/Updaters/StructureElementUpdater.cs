/*
 * Both methods put the elements in an update stack, which flags each one as needing an update.
 * They pass that stack's details through DetailEffectedFinder and hand only the widened result,
 * not the elements, to Updater.UpdateObjectTree.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    public static class StructureElementUpdater
    {
        internal static void FullUpdateNotCompoundDetail(StructureElement[] elements)
        {
            var stack = new UpdateStack(elements.OfType<StructureBaseElement>().ToArray());
            var detailstack = DetailEffectedFinder.FindDetailEffectedObjects(stack.Details);
            Updater.UpdateObjectTree(detailstack.GetAll());
        }
        internal static void UpdateStructuralElementSingle(StructureElement[] elements)
        {
            var stack = new UpdateStack(elements.OfType<StructureBaseElement>().ToArray());
            var detailstack = DetailEffectedFinder.FindDetailEffectedObjects(stack.Details);
            Updater.UpdateObjectTree(detailstack.GetAll());
        }
    }
}
