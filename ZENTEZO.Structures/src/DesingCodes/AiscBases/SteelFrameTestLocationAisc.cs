/*
 * Holds, for one position on a frame, the section and analysis data plus the member length and the
 * buckling, lateral-torsional and torsion lengths that the AISC checks read.
 */
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
   public class SteelFrameTestLocationAisc:AutoSavable
    {

        internal SteelFrameTestLocationAisc()
        {

        }
        
        /// <summary>
        /// Parameters map in order: bucklength2 and bucklength3 go to Lbuck_side2 and Lbuck_side3,
        /// and Ltbtop and Ltbbottom go to LTb_Top and LTb_Bottom. The frame argument is not stored.
        /// </summary>
        public SteelFrameTestLocationAisc(Frame fr,float location, SectionInfo secinf, AnalysisInfo analysisinf, float length, float bucklength2, float bucklength3, float Ltbtop, float Ltbbottom, float Ltorsion)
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
        }

        public float Length { get; set; }

        public float Lbuck_side2 { get; set; }
        public float Lbuck_side3 { get; set; }

        public float LTb_Top { get; set; }
        public float LTb_Bottom { get; set; }

        public float Ltorsion { get; set; }

        public SectionInfo SectionInfo { get; set; }

        public AnalysisInfo AnalysisInfo { get; set; }
        public float Location { get; set; }
    }
}
