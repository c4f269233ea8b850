using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Finder registered automatically by ErrorManager through reflection.
    /// </summary>
    public class ConnectionErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        /// <summary>
        /// Returns the findings of this finder as an array.
        /// </summary>
        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void nanvalueplate()
        {
        }
    }
}
