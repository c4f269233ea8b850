/*
 * Warns about structure groups that hold no elements and attaches a delete action for each one.
 * Results are rebuilt on each Analysis call.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    public class GroupErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            zeroboycontrol();
            return resultsall.ToArray();
        }

        /// <summary>
        /// Groups left with no member are deleted.
        /// </summary>
        void zeroboycontrol()
        {
            // With a null ElementList, the || stops before Elements is read. Otherwise a
            // zero-length Elements gives the warning.
            foreach (var item in Yapı.StructureGroups.Where(g => g.ElementList == null || g.Elements.Length == 0))
                resultsall.Add(new Warning(item, Language.GetTrans("Group has no element")) { SolveAction = new Solveaction.DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { item } } });
        }
    }
}
