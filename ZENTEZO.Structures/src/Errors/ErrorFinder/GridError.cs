/*
 * Warns about grids in the structure's grid system that match an earlier grid by IsSame, offering
 * to delete each repeat. Results are rebuilt on each Analysis call.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    public class GridError: ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;
        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            griderror();
            return resultsall.ToArray();
        }

        /// <summary>
        /// A grid standing on another one: the later copies are deleted.
        /// </summary>
        void griderror()
        {
            var grids = Yapı.AksSystem.Grids;
            for (int i = 0; i < grids.Length; i++)
            {
                // Each grid is compared only with those before it, so the first of a set of equal
                // grids is kept. With three equal grids at 0, 1 and 2, grids 1 and 2 are warned
                // and 0 is not.
                if (grids.Take(i).Any(g => g.IsSame(grids[i])))
                    resultsall.Add(new Warning(grids[i], Language.GetTrans("Same grid defined twice")) { SolveAction = new Solveaction.DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { grids[i] } } });
            }
        }
    }
}
