/*
 * Defines a design result type for castellated steel sections, whose check runs through a single
 * virtual Calculate on one AISC test location.
 */
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// Aisc Pages 671
    /// </summary>
    public class CastellatedSectionDesigner : DesignResult
    {
        /// <summary>
        /// Virtual, so a derived type can supply the check; this body changes nothing.
        /// </summary>
        public virtual void Calculate(SteelFrameTestLocationAisc testpoint)
        {

        }
    }

}
