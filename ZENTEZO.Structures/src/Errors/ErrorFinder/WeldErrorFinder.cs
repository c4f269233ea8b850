/*
 * Reports, as errors without a solve action, the welds among the structure's connection elements
 * that have no size or that join a part to itself.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    public class WeldErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            zeroweldcontrol();
            sameelementwelderror();
            return resultsall.ToArray();
        }

        Weld[] welds => Yapı.connectionelements.OfType<Weld>().ToArray();

        /// <summary>
        /// Welds with no size: no fillet size and no throat on either side.
        /// </summary>
        void zeroweldcontrol()
        {
            // A weld passes if any one of FilletSizeValue, a1main or a2main is above zero. The !(x
            // > 0) form also flags NaN, so a NaN fillet size with zero throats is an error.
            foreach (var item in welds.Where(w => !(w.FilletSizeValue > 0) && !(w.a1main > 0) && !(w.a2main > 0)))
                resultsall.Add(new Error(item, Language.GetTrans("Weld has no thickness")));
        }

        /// <summary>
        /// Welds that join a part to itself.
        /// </summary>
        void sameelementwelderror()
        {
            // A null MainPart is excluded, so two null parts do not count as a weld of a part to
            // itself.
            foreach (var item in welds.Where(w => w.MainPart != null && w.MainPart == w.WeldedPart))
                resultsall.Add(new Error(item, Language.GetTrans("Weld joins a part to itself")));
        }
    }
}
