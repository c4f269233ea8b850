using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Weld checker, created automatically by ErrorManager through reflection.
    /// </summary>
    public class WeldErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void zeroweldcontrol()
        {
        }

        void sameelementwelderror()
        {
        }
    }
}
