using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Concrete finder, so ErrorManager creates one instance of it at type initialization.
    /// </summary>
    public class GroupErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void zeroboycontrol()
        {
        }
    }
}
