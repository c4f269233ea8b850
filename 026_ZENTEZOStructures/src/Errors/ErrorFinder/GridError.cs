using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Picked up by ErrorManager's reflection scan because it derives from ErrorFinderBase and is
    /// not abstract.
    /// </summary>
    public class GridError: ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;
        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void griderror()
        {
        }
    }
}
