using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.Updaters
{
    internal class DetailEffectedFinder
    {
        /// <summary>
        /// Starts with the given details; for each dependent one, adds the connection items of
        /// every element in the assembly series under that detail's parent assembly.
        /// </summary>
        internal static UpdateStack FindDetailEffectedObjects(DetailBase[] details)
        {
            UpdateStack stack = new UpdateStack(details);
            var dets = details.Where(x => x.IsDependent).ToArray();
            if (dets.Length > 0)
            {
                var dpts = dets.Select(x => x.DependentAssembly.Parent.ID).ToArray();
                var asberlerdependent = extensions.GetAltKumeler(master.SortedPrimaryAssemblysGlobal);
                // Keeps only the sub-assembly sets whose main assembly is a parent of a dependent
                // detail.
                asberlerdependent = asberlerdependent.Where(x => dpts.Contains(x.Ana.ID)).ToArray();
                for (int i = 0; i < asberlerdependent.Length; i++)
                {
                    var elements = asberlerdependent[i];
                    for (int k = 0; k < elements.Alt.Length; k++)
                    {
                        var assembly = elements.Alt[k];
                        var asbser = assembly.OrginalAssemblySeries;
                        var asserbs = master.GetAllElementsInAssemblySeries(asbser);
                        for (int l = 0; l < asserbs.Length; l++)
                        {
                            var eleman = asserbs[l];
                            stack.Add(new UpdateStack(new object[] { master.FindConnectionItem(eleman) }));
                        }
                    }
                }
            }
            return stack;
        }
    }
}
