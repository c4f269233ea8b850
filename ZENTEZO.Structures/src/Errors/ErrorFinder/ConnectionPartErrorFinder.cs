/*
 * Reports connection plates whose thickness is unusable. Analysis resets the result list, then
 * runs the not-a-number check before the zero-or-negative check. Each finding is an Error on the
 * plate that carries a LevhaKalınlığıSolve action bound to the same structure.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Checker for connection parts, created automatically by ErrorManager, so it needs a
    /// parameterless constructor.
    /// </summary>
    public class ConnectionPartErrorFinder:ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            // A fresh list is made on each run because ErrorManager keeps one instance of this
            // finder and reuses it for every structure it checks.
            resultsall = new List<ErrorWarnigBase>();
            nanvalueplate();
            zeroboycontrol();
            return resultsall.ToArray();
        }

        /// <summary>
        /// Recomputed on each access, so each check filters the current connection elements.
        /// </summary>
        PartPlate[] plates => Yapı.connectionelements.OfType<PartPlate>().ToArray();

        /// <summary>
        /// Plates whose thickness is not a number.
        /// </summary>
        void nanvalueplate()
        {
            foreach (var item in plates.Where(p => float.IsNaN(p.Thickness) || float.IsInfinity(p.Thickness)))
                resultsall.Add(new Error(item, Language.GetTrans("Plate thickness is not a number")) { SolveAction = new Solveaction.LevhaKalınlığıSolve { Yapı = Yapı, Plate = item } });
        }

        /// <summary>
        /// Plates of no thickness.
        /// </summary>
        void zeroboycontrol()
        {
            // A NaN thickness fails the <= 0 comparison, so NaN plates already reported above are
            // not reported again here.
            foreach (var item in plates.Where(p => p.Thickness <= 0))
                resultsall.Add(new Error(item, Language.GetTrans("Plate has no thickness")) { SolveAction = new Solveaction.LevhaKalınlığıSolve { Yapı = Yapı, Plate = item } });
        }
    }
}
