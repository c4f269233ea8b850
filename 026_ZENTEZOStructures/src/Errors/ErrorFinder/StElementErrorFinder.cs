using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Element-level checker, found by reflection like every other concrete ErrorFinderBase type.
    /// </summary>
    public class StElementErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void control_fehavadaeleman()
        {
        }

        void control_surface_element()
        {
        }

        /// <summary>
        /// Runs for a single surface element, not for the whole structure.
        /// </summary>
        void controlmükerrenokta(SurfaceElement item)
        {
        }

        void zeroboycontrol()
        {
        }

        void control_nan_infinty_endcutframe()
        {
        }

        void zeroboycontrolgrafik()
        {

        }
    }
}
