/*
 * Wraps the given groups in an update stack without widening them; null gives an empty stack.
 */
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.Updaters
{
    internal class GroupEffectedFinder
    {
        internal static UpdateStack FindGroupEffectedObjects(StructureGroup[] groups)
        {
            var stack = new UpdateStack(groups);
            return stack;
        }
    }
}
