namespace Designer.Steel.AiscBases;

using System;
using Designer.Infos;
using Designer.SteelSectionResults;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.FrameSections.SingleSections;

public class SteelFrameBendingAisc
{
	/// <summary>
	/// The flexural strength (AISC 360-16, chapter F) about each axis: yielding Mp = Fy Zx, and of
	/// I sections about the major axis lateral-torsional buckling over the longer unbraced flange
	/// length with the moment gradient factor Cb (F2.2) and compression flange local buckling
	/// (F3.2); about the minor axis Fy Zy ≤ 1.6 Fy Sy with flange local buckling (F6). A web
	/// beyond λpw = 3.76 √(E / Fy) limits the major-axis strength: a noncompact web (F4) to
	/// Rpc Fy Sx, a slender one beyond λrw = 5.70 √(E / Fy) (F5) scales it by Rpg (F5-6).
	/// </summary>
	public static void Calculate(SteelFrameTestLocation TestPoint, AiscScalerValues values, double cb, ref BendingAisc bending)
	{
		var sec = TestPoint.SectionInfo;
		var f = TestPoint.AnalysisInfo.Forces;
		double mp2 = sec.Fy * sec.Wp2, mp3 = Math.Min(sec.Fy * sec.Wp3, 1.6 * sec.Fy * sec.We3), mn2 = mp2, mn3 = mp3;
		BendingResultType type2 = BendingResultType.Y, type3 = BendingResultType.Y;
		if (sec.GeometricSection is WideFlangeSection w)
		{
			double ltb = Calculate_LTB(sec, w, Math.Max(TestPoint.LTb_Top, TestPoint.LTb_Bottom), cb, mp2);
			if (ltb < mn2)
			{
				mn2 = ltb;
				type2 = BendingResultType.LTB;
			}
			// Flange slenderness b / t = bf / 2tf: compact to 0.38 √(E / Fy), noncompact to √(E / Fy).
			double lambda = w.b / 2 / w.tf, lp = 0.38 * sec.E_bol_Fy_Karekök, lr = sec.E_bol_Fy_Karekök;
			if (lambda > lp)
			{
				double kc = Math.Min(0.76, Math.Max(0.35, 4 / Math.Sqrt((w.h - 2 * w.tf) / w.tw)));
				double flb2 = lambda <= lr ? mp2 - (mp2 - 0.7 * sec.Fy * sec.We2) * (lambda - lp) / (lr - lp) : 0.9 * sec.E_bol_Fy * sec.Fy * kc * sec.We2 / (lambda * lambda);
				double flb3 = lambda <= lr ? mp3 - (mp3 - 0.7 * sec.Fy * sec.We3) * (lambda - lp) / (lr - lp) : 0.69 * sec.E_bol_Fy * sec.Fy / (lambda * lambda) * sec.We3;
				if (flb2 < mn2)
				{
					mn2 = flb2;
					type2 = BendingResultType.FLB;
				}
				mn3 = Math.Min(mn3, flb3);
				type3 = BendingResultType.FLB;
			}
			mn2 = Math.Min(mn2, WebLimit(sec, w, mn2));
		}
		bending.Mu2 = (float)Math.Abs(f[4]);
		bending.Mu3 = (float)Math.Abs(f[5]);
		bending.Mn2 = (float)values.Available(mn2, values.Bending);
		bending.Mn3 = (float)values.Available(mn3, values.Bending);
		bending.M2Type = type2;
		bending.M3Type = type3;
		bending.Safe = Math.Max(bending.Mu2 / bending.Mn2, bending.Mu3 / bending.Mn3);
	}

	/// <summary>
	/// The major-axis strength a noncompact or slender web allows (hc = h - 2tf): F4.1 the web
	/// plastification factor Rpc = Mp / Myc - (Mp / Myc - 1) (λ - λpw) / (λrw - λpw) times
	/// Myc = Fy Sx; F5 the bending strength reduction Rpg = 1 - aw / (1200 + 300 aw) (hc / tw -
	/// 5.70 √(E / Fy)) ≤ 1, aw = hc tw / (bf tf) ≤ 10, on the strength mn found without it.
	/// </summary>
	private static double WebLimit(SectionInfo sec, WideFlangeSection w, double mn)
	{
		double lambda = (w.h - 2 * w.tf) / w.tw, lpw = 3.76 * sec.E_bol_Fy_Karekök, lrw = 5.70 * sec.E_bol_Fy_Karekök;
		if (lambda <= lpw)
			return mn;
		double myc = sec.Fy * sec.We2;
		if (lambda <= lrw)
		{
			double mpmyc = Math.Min(sec.Fy * sec.Wp2, 1.6 * myc) / myc;
			return (mpmyc - (mpmyc - 1) * (lambda - lpw) / (lrw - lpw)) * myc;
		}
		double aw = Math.Min(10, (w.h - 2 * w.tf) * w.tw / (w.b * w.tf));
		return Math.Min(1, 1 - aw / (1200 + 300 * aw) * (lambda - lrw)) * Math.Min(mn, myc);
	}

	/// <summary>
	/// Lateral-torsional buckling of a doubly symmetric I section (F2.2, c = 1): Mp up to
	/// Lp = 1.76 ry √(E / Fy), the straight line to 0.7 Fy Sx at Lr, beyond it Fcr Sx.
	/// </summary>
	private static double Calculate_LTB(SectionInfo sec, WideFlangeSection w, double lb, double cb, double mp)
	{
		double e = sec.E_bol_Fy * sec.Fy, ry = Math.Sqrt(sec.Iminor / sec.A);
		if (lb <= 1.76 * ry * sec.E_bol_Fy_Karekök)
			return mp;
		double lp = 1.76 * ry * sec.E_bol_Fy_Karekök, sx = sec.We2, h0 = (w.h - w.tf) * sec.LengthScale;
		double rts = Math.Sqrt(Math.Sqrt(sec.Iminor * sec.Cw) / sx), jc = sec.I1 / (sx * h0);
		double lr = 1.95 * rts * e / (0.7 * sec.Fy) * Math.Sqrt(jc + Math.Sqrt(jc * jc + 6.76 * Math.Pow(0.7 * sec.Fy / e, 2)));
		if (lb <= lr)
			return Math.Min(mp, cb * (mp - (mp - 0.7 * sec.Fy * sx) * (lb - lp) / (lr - lp)));
		double s = lb / rts;
		return Math.Min(mp, cb * Math.PI * Math.PI * e / (s * s) * Math.Sqrt(1 + 0.078 * jc * s * s) * sx);
	}
}
