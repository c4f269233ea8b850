/*
 * Builds the update stack for a set of details and widens it with the detail connections of those
 * details that are dependent. A non-dependent detail adds nothing beyond itself.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    internal class DetailEffectedFinder
    {
        internal static UpdateStack FindDetailEffectedObjects(DetailBase[] details)
        {
            UpdateStack stack = new UpdateStack(details);
            var dets = details.Where(x => x.IsDependent).ToArray();
            if (dets.Length > 0)
            {
                // The details that hang on a dependent detail are updated with it.
                var asberlerdependent = dets.SelectMany(x => x.DetailConnections).Distinct().ToArray();
                for (int i = 0; i < asberlerdependent.Length; i++)
                {
                    // Each connection goes through its own stack, which sorts it by kind and drops
                    // it if it is already held. An object that is not an element, group or detail
                    // is dropped.
                    stack.Add(new UpdateStack(new object[] { asberlerdependent[i] }));
                }
            }
            return stack;
        }
    }
}
