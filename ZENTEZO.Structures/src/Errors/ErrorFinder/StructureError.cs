/*
 * Reports at most one Error, attached to the structure itself, when its element list holds any
 * null entry.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Windows.Media.Media3D;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.Errors.Solveaction;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Checks a structure for elements that are null, and is loaded automatically through
    /// reflection.
    /// </summary>
    public class StructureError: ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            // Reset on each run because ErrorManager reuses this single instance for every
            // structure.
            resultsall = new List<ErrorWarnigBase>();
            controlnullelements();
            return resultsall.ToArray();
        }

        void controlnullelements()
        {
            // Any stops at the first null, so three null entries still give one finding, and its
            // delete action lists a single null object.
            if (Yapı.Elements.Any(e => e == null))
                resultsall.Add(new Error(Yapı, Language.GetTrans("Structure has empty elements")) { SolveAction = new DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { null } } });
        }
    }
}
