/*
 * Reports as errors the connections that have no members or refer to an element no longer in
 * Yapı.Elements, each with an action that deletes that connection. Analysis starts a fresh result
 * list on every call, so nothing carries over from an earlier run.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    public class ConnectionErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            nanvalueplate();
            return resultsall.ToArray();
        }

        /// <summary>
        /// Connections whose members have left the model are deleted.
        /// </summary>
        void nanvalueplate()
        {
            // An empty structures array counts as orphaned as well. The ToArray fixes the matches
            // before any error is built.
            foreach (var item in Yapı.Connections.Where(d => d.structures.Length == 0 || d.structures.Any(e => !Yapı.Elements.Contains(e))).ToArray())
                resultsall.Add(new Error(item, Language.GetTrans("Connection member is not in the model")) { SolveAction = new Errors.Solveaction.DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { item } } });
        }
    }
}
