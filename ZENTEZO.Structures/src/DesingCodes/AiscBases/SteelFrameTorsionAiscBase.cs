/*
 * A design result for steel frame torsion under AISC that carries a test location in TestPoint.
 * Calculate and the private helpers for general, circular pipe and rectangular pipe sections have
 * empty bodies, and the dönmetürev helper returns 0, so a result stays unchanged after Calculate.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes.Eurocode;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    public class SteelFrameTorsionAiscBase : DesignResult
    {
        public SteelFrameTorsionAiscBase()
        {

        }

        /// <summary>
        /// Virtual with an empty body, so a derived type has to override it to compute anything
        /// from the test point.
        /// </summary>
        public virtual void Calculate(SteelFrameTestLocationAisc testpoint)
        {
        }


        private void calculate_genel()
        {

        }

        private void calculate_boru(CirclePipeSection pipe)
        {
        }

        private void calculate_rectanglepipe(RectanglePipeSection pipe)
        {



        }




        private double calculate_dönmetürev()
        {
            return 0;
        }

        /// <summary>
        /// Calculate does not assign this; callers set it themselves.
        /// </summary>
        public SteelFrameTestLocationAisc TestPoint { get; set; }
    }
}
