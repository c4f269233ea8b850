/*
 * Holds one design check location on a steel frame: its position, section and force data, and the
 * buckling, lateral-torsional and torsion lengths that later checks use. The public constructor
 * stores these values, then at once classifies the section and picks its Eurocode buckling curves,
 * so SectionInfo and AnalysisInfo must be set before fill_eurocode runs. The internal constructor
 * leaves every member at its default.
 */
using SectionDesigner.Design;
using ZENTEZO.Structures.Materials;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using Designer.Steel;
using Designer.Steel.Eurocode;
using System.Runtime.CompilerServices;

namespace Designer.Infos
{
    public class SteelFrameTestLocation:AutoSavable
    {
        public bool IsOnlyTension;
       
        public SectionClassEc3 SectionClassEc3;

        public BucklingCurveEc BuckCurve2;
        public BucklingCurveEc BuckCurve3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SteelFrameTestLocation()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameTestLocation(float location, SectionInfo secinf, AnalysisInfo analysisinf, float length, float bucklength2, float bucklength3, float Ltbtop, float Ltbbottom, float Ltorsion)
        {
            Location = location;
            SectionInfo = secinf;
            AnalysisInfo = analysisinf;
            Length = length;
            Lbuck_side2 = bucklength2;
            Lbuck_side3 = bucklength3;
            LTb_Top = Ltbtop;
            LTb_Bottom = Ltbbottom;
            this.Ltorsion = Ltorsion;
            // Forces[0] is taken as the axial force, and only a positive value counts as tension,
            // so zero or compression leaves IsOnlyTension false.
            IsOnlyTension = analysisinf.Forces[0] > 0;
            fill_eurocode();
        }


        /// <summary>
        /// The section's class under the axial force at the location and its buckling curves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fill_eurocode()
        {
            // The class depends on the axial force at this location, so the same section can be
            // classed differently at two locations of one frame.
            SectionClassEc3 = SectionClassifierEc3.CalculateEc3SectionType(SectionInfo.GeometricSection, SectionInfo.Malzeme, AnalysisInfo.Forces[0], SectionInfo.LengthScale);
            SectionInfo.GeometricSection.GetEcBucklingCurve(SectionInfo.Malzeme as FrameSteelMaterial, out BuckCurve2, out BuckCurve3);
        }


        public float Length { get; set; }

        public float Lbuck_side2 { get; set; }
        public float Lbuck_side3 { get; set; }

        public float LTb_Top { get; set; }
        public float LTb_Bottom { get; set; }
        public float Ltorsion { get; set; }


        public SectionInfo SectionInfo { get; set; }

        /// <summary>
        /// Analiz sonuçları -deprem- vb etkilerden arınmış olan
        /// </summary>
        public AnalysisInfo AnalysisInfo { get; set; }

        public float Location { get; set; }
    }
}
