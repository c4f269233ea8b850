using System;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using Designer.Steel.Eurocode;
using ZENTEZO.Graphics;
using CoreApi.Design.SectionClass;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace Designer.Infos
{
    /// <summary>
    /// Holds the net and critical T section data, areas, lengths and web post buckling values used
    /// to check one castellated frame.
    /// </summary>
    public class CastellatedSectionInfo
    {
        float[] regions;
        public ZENTEZO.Structures.FrameSections.SingleSections.CastellatedSection Petekkesit;

        public AnalysisInfo analysisinfo;

        public SectionClassEc3 SectionClEc3;
        double momentkolu;

        public SectionInfo SectionInfo_net;
        public SectionInfo SectionInfo_critical;

        public float Atop;
        public float Abottom;
        public float Atotal;

        public float e;

        public float webpost_buck_momentkolu;

        public TSection T_net_section;
        public TSection T_critical_section;

        public float deffec;

        public float Lcr2;
        public float Lcr3;
        public float Ltb;
        public float Ltorsion;
        public float L;
        public float L_dist_hole;

        public double Mn_webbuckling;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public CastellatedSectionInfo(Frame frame, FrameMaterial malzeme, CastellatedSection sec)
        {



        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsFilledregion(float reldist)
        {

            return true;
        }

        /// <summary>
        /// Reads indices 2, 6, 8 and 12 (written as 1 + k), so frameloacalforces needs at least 13
        /// entries. A shorter array throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateForces(double[] frameloacalforces, bool istopTsection)
        {
            var Mler = new double[] { frameloacalforces[1 + 1], frameloacalforces[1 + 5], frameloacalforces[1 + 7], frameloacalforces[1 + 11] };
            // The largest absolute value of the four moments becomes momentkolu.
            momentkolu = Mler.Max(m => Math.Abs(m));
            if (momentkolu == 0)
            {
                momentkolu = 1;
            }


            // Each call updates only one of the two section infos: the critical one for the top T
            // section, the net one otherwise.
            if (istopTsection)
            {
                SectionInfo_critical.UpdateForceis(frameloacalforces);
            }
            else
            {
                SectionInfo_net.UpdateForceis(frameloacalforces);
            }


            // The web post value uses only the moment at index 6, taken as an absolute value.
            webpost_buck_momentkolu = (float)Math.Abs(frameloacalforces[1 + 5]);
            // Both values are floored at 0.1 * 1E6 = 100000. Example: 25000 or 0 both become
            // 100000.
            if (momentkolu < 0.1 * 1E6)
            {
                momentkolu = 0.1 * 1E6;
            }
            if (webpost_buck_momentkolu < 0.1 * 1E6)
            {
                webpost_buck_momentkolu = 0.1f * 1E6f;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatewebbucklinginfo_hexa(CastellatedSection sechexa)
        {




        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatewebbucklinginfo_dairesel(CastellatedSectionRound secround)
        {




        }





    }
}
