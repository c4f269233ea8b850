/*
 * Runs the steel seismic section checks after the base structural design. The constructor picks a
 * TBDY 2018 or TDY 2007 result from the seismic code in the settings, and RunDesign sends each
 * designed frame to the matching width-to-thickness check. Each check writes its ratios and limits
 * into the member's section record and adds a line to the result document.
 */
using BaseDefinitions;
using Genel;
using KesitHesap.Conn;
using static KesitHesap.DesignMap;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace KesitHesap
{
    public class TDYStrucCheck : SeismStrucCheck
    {
        internal TDYStrucCheck()
        {
            // The result's type alone decides which check RunDesign runs for every frame.
            Result = MainData.mdata.Code.Seismic == MainData.Codes.SeismicCodes.TDY2018 ? new StructuralResult2018() : (StructuralResult)new StructuralResult2007();
        }

        /// <summary>
        /// The member checks, then the seismic section limits of each steel member: TBDY 2018
        /// Table 9.3, or TDY 2007 Table 4.3.
        /// </summary>
        internal override bool RunDesign(List<MapFrame> designframes, List<MapFoundation> designfound, MapFrame.DesignOut.OptimData odat, bool ReGenerateDesVar)
        {
            base.RunDesign(designframes, designfound, odat, ReGenerateDesVar);
            foreach (var mf in designframes)
                if (Result is StructuralResult2018) TDY2018FrameCheck.TDY18MemCheck(mf, Result.Doc);
                else Enkesit07(mf, Result.Doc);
            // Called once, after every frame has had its section check.
            Result.CubukTasarimindanSonra(this);
            // True only when no frame is marked insufficient; an empty list gives true.
            return designframes.All(f => !f.output.Sonuclar.Yetersiz());
        }

        /// <summary>
        /// TDY 2007 Table 4.3 for an I section of a ductile system: flange b/2tf ≤ 0.30 √(Es/Fy),
        /// web h/tw ≤ 3.14 √(Es/Fy) (1 - 1.54 Nd/Ny) for Nd/Ny ≤ 0.125, else 1.12 √(Es/Fy) (2.33 -
        /// Nd/Ny) ≥ 1.49 √(Es/Fy), Ny = Fy A.
        /// </summary>
        static void Enkesit07(MapFrame mf, nDocument.DocBase dbase)
        {
            var fcmbs = mf.output.LastCombs;
            var wf = (mf.Frames[0].Frame.Section as ZENTEZO.Structures.FrameSections.SingleSections.IWideFlange)?.GetWideFlange();
            // The section record is created only when combinations exist, and before the I-section
            // test, so a non-I section gets an empty record and no document line.
            if (fcmbs == null) return;
            var en = mf.output.Sonuclar.newTDY07Enkesit();
            if (wf == null) return;
            EC3FrameChk.fyEps(mf.Frames[0].Frame, out float fy, out _);
            // NdNy is the largest compression (-N) over all combinations, 0 when there is none,
            // divided by Fy A with the area scaled by LengthScale².
            double k = System.Math.Sqrt(YDKTAkis.E / 1000 / fy), NdNy = System.Math.Max(0, fcmbs.Hepsi.Select(c => -c.T.N).DefaultIfEmpty(0).Max()) / (fy * 1000 * mf.Frames[0].Frame.Section.Area * System.Math.Pow(DesignMap.desmap.Yapi.LengthScale, 2));
            en.NarinOr1 = wf.b / 2 / wf.tf;
            en.Sinir1 = (float)(0.30 * k);
            // The web's clear depth excludes both flanges and both root radii.
            en.NarinOr2 = (wf.h - 2 * wf.tf - 2 * wf.r1) / wf.tw;
            // For example, NdNy = 0.1 gives 3.14 k (1 - 0.154) = 2.66 k. NdNy = 0.5 gives max(1.49
            // k, 1.12 k × 1.83 = 2.05 k) = 2.05 k.
            en.Sinir2 = (float)(NdNy <= 0.125 ? 3.14 * k * (1 - 1.54 * NdNy) : System.Math.Max(1.49 * k, 1.12 * k * (2.33 - NdNy)));
            dbase?.Add(DesignMap.Localize("TDY 2007 Tablo 4.3: başlık {0:0.##} (sınır {1:0.##}), gövde {2:0.##} (sınır {3:0.##})", "TDY 2007 Table 4.3: flange {0:0.##} (limit {1:0.##}), web {2:0.##} (limit {3:0.##})", en.NarinOr1, en.Sinir1, en.NarinOr2, en.Sinir2));
        }
    }
}
