using SectionDesigner.Design;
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


        /// <summary>
        /// The opening's height, the web post's width at its narrowest (mid-depth), the web's
        /// thickness, the tee's depth, centroid (from its flange's outer face) and least elastic
        /// modulus, all in m; the steel's fy, fu and E in N/m².
        /// </summary>
        public float HoleHeight, WebPostWidth, WebThickness, TeeDepth, TeeCentroid;
        public double TeeWel, Fy, Fu, E;

        /// <summary>
        /// Metres in one unit of the section's lengths.
        /// </summary>
        float scale;

        /// <summary>
        /// The section's lengths (model units) are taken in m by the frame's structure's
        /// LengthScale. The full depth is the base profile's h raised by the cut's H; each tee
        /// is what is left above (below) the opening: its flange and (Dg - ho) / 2 - tf of web.
        /// The lever arm deffec is the distance between the tees' centroids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CastellatedSectionInfo(Frame frame, FrameMaterial malzeme, CastellatedSection sec)
        {
            Petekkesit = sec;
            float s = scale = (float)(frame?.Structure?.LengthScale ?? 1);
            var wf = sec.BaseSection;
            double t = wf.GetMaxThicknes() * s;
            Fy = malzeme.GetSteelAkmaGerilmesi(t) * 1e6;
            Fu = malzeme.GetSteelÇekmeGerilmesi(t) * 1e6;
            E = malzeme.E * 1e6;
            WebThickness = wf.tw * s;
            float b = wf.b * s, tf = wf.tf * s, dg = (wf.h + sec.H) * s;
            if (sec is CastellatedSectionRound round)
                calculatewebbucklinginfo_dairesel(round);
            else
                calculatewebbucklinginfo_hexa(sec);
            TeeDepth = (dg - HoleHeight) / 2;
            float stem = TeeDepth - tf;
            Atop = Abottom = b * tf + stem * WebThickness;
            Atotal = Atop + Abottom;
            TeeCentroid = (b * tf * tf / 2 + stem * WebThickness * (tf + stem / 2)) / Atop;
            double it = b * tf * tf * tf / 12 + b * tf * Math.Pow(TeeCentroid - tf / 2, 2)
                + WebThickness * Math.Pow(stem, 3) / 12 + stem * WebThickness * Math.Pow(tf + stem / 2 - TeeCentroid, 2);
            TeeWel = it / Math.Max(TeeCentroid, TeeDepth - TeeCentroid);
            deffec = dg - 2 * TeeCentroid;
            T_net_section = T_critical_section = new TSection(TeeDepth, WebThickness, tf, b);
            SectionInfo_net = new SectionInfo();
            SectionInfo_net.Create(malzeme, T_net_section);
            SectionInfo_critical = SectionInfo_net;

            L = (float)((frame?.Length ?? 0) * s);
            Lcr2 = (float)((frame?.DesignParemters?.BucklingFactor2 ?? 1) * L);
            Lcr3 = (float)((frame?.DesignParemters?.BucklingFactor3 ?? 1) * L);
            Ltb = Ltorsion = L;
            // The lengths without openings at the ends, relative to the length.
            float fill = L == 0 ? 0 : sec.StartFillLength * s / L;
            regions = new float[] { fill, sec.IsEqualStartEndDistance ? 1 - fill : 1 };
            webbuckling();
        }

        /// <summary>
        /// The web post as a strut of the web's thickness and the post's width, over
        /// 0.5 √(w² + ho²), on buckling curve c (EN 1993-1-1, 6.3.1.2); Mn_webbuckling holds its
        /// resistance χ w tw fy / γM1 (N), met by the post's horizontal shear.
        /// </summary>
        private void webbuckling()
        {
            double leff = 0.5 * Math.Sqrt(WebPostWidth * WebPostWidth + HoleHeight * HoleHeight);
            double lambda = leff * Math.Sqrt(12) / WebThickness / (Math.PI * Math.Sqrt(E / Fy));
            double phi = 0.5 * (1 + 0.49 * (lambda - 0.2) + lambda * lambda);
            double chi = Math.Min(1, 1 / (phi + Math.Sqrt(phi * phi - lambda * lambda)));
            Mn_webbuckling = chi * WebPostWidth * WebThickness * Fy / ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama1;
        }

        /// <summary>
        /// Whether the frame is solid (no opening) at the location, relative to its length: inside
        /// the filled lengths at its ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsFilledregion(float reldist)
        {
            return reldist < regions[0] || reldist > regions[1];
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

        /// <summary>
        /// Hexagonal openings: the cut's depth H = c/2 + √(b² - c²/4) raises the section and the
        /// opening is 2H high (a spacer plate hs adds to H but once to the opening); one step is
        /// √3 b + c, of which c is the web post at mid-depth and the opening's flat at the tees
        /// (the Vierendeel length e). Other cuts: the opening 2H high, the post the step less the
        /// hole's width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatewebbucklinginfo_hexa(CastellatedSection sechexa)
        {
            float s = scale;
            L_dist_hole = (float)sechexa.GetStepLength() * s;
            HoleHeight = 2 * sechexa.H * s;
            if (sechexa is CastellatedSectionHexagonal hexa)
                WebPostWidth = e = hexa.c * s;
            else if (sechexa is CastellatedSectionHexagonalWithPlate plated)
            {
                WebPostWidth = e = plated.c * s;
                HoleHeight -= plated.hs * s;
            }
            else
                WebPostWidth = e = (float)(sechexa.GetStepLength() - sechexa.GetHoleWidth()) * s;
        }

        /// <summary>
        /// Circular openings of radius d, 2d high, a step 2d + w with w the post at mid-depth; the
        /// Vierendeel length is that of the equivalent rectangular opening, 0.45 of the diameter
        /// (SCI P355).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatewebbucklinginfo_dairesel(CastellatedSectionRound secround)
        {
            float s = scale;
            L_dist_hole = (float)secround.GetStepLength() * s;
            HoleHeight = 2 * secround.d * s;
            WebPostWidth = secround.w * s;
            e = 0.45f * HoleHeight;
        }
    }
}
