namespace Designer.Steel.AiscBases;

using System;
using Designer.Infos;
using Designer.SteelSectionResults;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.FrameSections.SingleSections;

public class SteelFrameShearAisc
{
	/// <summary>
	/// The shear strength Vn = 0.6 Fy Aw Cv1 (AISC 360-16, G2.1) along the web (V3), with
	/// Aw = d tw for I sections: Cv1 = 1 up to h / tw = 1.10 √(kv E / Fy) (kv 5.34, no
	/// stiffeners), and φv 1.00 (Ωv 1.50) for webs with h / tw ≤ 2.24 √(E / Fy); across it (V2)
	/// the flanges' 0.6 Fy 2 bf tf (G6, Cv2 = 1).
	/// </summary>
	public static void Calculate(SteelFrameTestLocation TestPoint, AiscScalerValues values, ref Shear shear)
	{
		var sec = TestPoint.SectionInfo;
		var w = sec.GeometricSection as WideFlangeSection;
		double htw = w == null ? 0 : (w.h - 2 * w.tf) / w.tw, limit = 1.10 * Math.Sqrt(5.34) * sec.E_bol_Fy_Karekök;
		double cv1 = htw <= limit ? 1 : limit / htw;
		float factor = w != null && htw <= 2.24 * sec.E_bol_Fy_Karekök ? (values.IsAsd ? 1.5f : 1f) : values.Shear;
		var f = TestPoint.AnalysisInfo.Forces;
		shear.Vu2 = (float)Math.Abs(f[1]);
		shear.Vu3 = (float)Math.Abs(f[2]);
		shear.Vn2 = (float)values.Available(0.6 * sec.Fy * (w == null ? sec.Av2 : 2 * w.b * w.tf * sec.LengthScale * sec.LengthScale), values.Shear);
		shear.Vn3 = (float)values.Available(0.6 * sec.Fy * (w == null ? sec.Av3 : w.h * w.tw * sec.LengthScale * sec.LengthScale) * cv1, factor);
		shear.Safe2 = shear.Vu2 == 0 ? 0 : shear.Vu2 / shear.Vn2;
		shear.Safe3 = shear.Vu3 == 0 ? 0 : shear.Vu3 / shear.Vn3;
		shear.CriticalForce = new SectionForces(f, TestPoint.Location);
	}
}
