/*
 * Holds the tension capacities and their ratios for a steel member at one test location.
 */
using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    public class SteelFrameTensionAiscBase : DesignResult
    {

        public SteelFrameTensionAiscBase()
        {
            
        }

        /// <summary>
        /// Unlike the shear check, this does not store testpoint, so TestPoint stays as the caller
        /// last set it.
        /// </summary>
        public virtual void Calculate(SteelFrameTestLocationAisc testpoint)
        {
           
            
        }

        public SteelFrameTestLocationAisc TestPoint { get; set; }
        public float Tn_safe { get; set; }
        public float Tn_kırılma_safe { get; set; }
        public float Tn { get; set; }
        public float Tn_kırılma { get; set; }
        public float Tn_Katsayılı { get; set; }
        public float Tn_kırılma_Katsayılı { get; set; }

        protected double calculateU()
        {
            return 0;
        }


    }
}
