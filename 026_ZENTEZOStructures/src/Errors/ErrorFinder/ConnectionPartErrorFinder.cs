using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionParts;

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

            return null
;
        }

        void nanvalueplate()
        {
        }

        void zeroboycontrol()
        {
        }
    }
}
