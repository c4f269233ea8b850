/*
 * Holds one shear check for a steel member at a test location. Calculate stores the test point and
 * picks a hook by section type. A general shape counts only when its display name contains "L " or
 * "L-". The private Calculate runs last whatever the section is. CalculateGeneral turns the stored
 * capacities Vn2 and Vn3 into demand-to-capacity ratios.
 */
using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;
using SteelSection = SectionDesigner.GeometricSection;
using System;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    public class SteelFrameShearAiscBase : DesignResult
    {
        public SteelFrameTestLocationAisc TestPoint { get; set; }
        public float Vn2Safe { get; set; }
        public float Vn3Safe { get; set; }

        public float Vn2 { get; set; }
        public float Vn3 { get; set; }

        public float Vn2_katsayılı { get; set; }
        public float Vn3_katsayılı { get; set; }

        /// <summary>
        /// A section type not matched here reaches the final Calculate without any per-shape step.
        /// </summary>
        public virtual void Calculate(SteelFrameTestLocationAisc testpoint)
        {
            TestPoint = testpoint;

            if (TestPoint.SectionInfo.Section is RectanglePipeSection)
                calculate_rhs(TestPoint.SectionInfo.Section as RectanglePipeSection);
            else if (TestPoint.SectionInfo.Section is CirclePipeSection)
                calculate_boru(TestPoint.SectionInfo.Section as CirclePipeSection);

            else if (TestPoint.SectionInfo.Section is GeneralShapeSection poly)
            {
                if (poly.DisplayName.Contains("L "))
                {
                    calculate_T_L(poly);

                }
                else if (poly.DisplayName.Contains("L-"))
                {
                    calculate_T_L(poly);
                }
            }
            else if (TestPoint.SectionInfo.Section is WideFlangeSection)
            {
                var wdfl = TestPoint.SectionInfo.Section as WideFlangeSection;
                calculate_I_U(false, wdfl, null);
            }
            else if (TestPoint.SectionInfo.Section is ChannelSection)
            {
                var channel = TestPoint.SectionInfo.Section as ChannelSection;
                calculate_I_U(true, null, channel);
            }


            Calculate();

        }

        private void Calculate()
        {

        }

        private double Calculate_cvb(double kv, double htw, double fy)
        {
            return 0;
        }
        private void calculate_rhs(RectanglePipeSection rhs)
        {
            
        }

        private void calculate_boru(CirclePipeSection pipe)
        {

        }

        private void calculate_T_L(SteelSection sec)
        {
            
        }
        private void calculate_I_U(bool v, WideFlangeSection wdfl, ChannelSection channel)
        {

        }

        private double calculate_rijitleştiriickatsayısı()
        {
            return 0;
        }

        /// <summary>
        /// Vy_Max is divided by Vn2 with a strength factor of 1.0; Vy_Max 50 against Vn2 200 gives
        /// 0.25. If a capacity is 0, float division yields infinity or NaN rather than throwing.
        /// </summary>
        public void CalculateGeneral()
        {
            var strength = 1.0;
            Vn2_katsayılı = (float)((TestPoint.AnalysisInfo.Vy_Max / (float)(Vn2 / strength)));

            Vn3_katsayılı = (float)((TestPoint.AnalysisInfo.Vz_Max / (float)(Vn3 / strength)));
        }
        
       
    }
}
