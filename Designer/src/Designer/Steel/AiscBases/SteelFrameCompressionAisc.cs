namespace Designer.Steel.AiscBases;

using System;
using Designer.Infos;
using Designer.SteelSectionResults;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.FrameSections.SingleSections;

public class SteelFrameCompressionAisc
{
	/// <summary>
	/// The flexural buckling strength (AISC 360-16, E3) about each axis with its own buckling
	/// length: Fe = π² E / (Lc / r)², Fcr = 0.658^(Fy / Fe) Fy up to Lc / r = 4.71 √(E / Fy), else
	/// 0.877 Fe; Pn = Fcr Ae (E7; Ae = Ag when no element is slender). Pn is the smaller, as a design (φc) or allowable (Ωc) strength, and
	/// PnCapacity the squash load Fy Ag. A tensile force gives no compression demand.
	/// </summary>
	public static void Calculate(SteelFrameTestLocation TestPoint, AiscScalerValues values, ref Compression compression)
	{
		var sec = TestPoint.SectionInfo;
		compression.LBuck2 = TestPoint.Lbuck_side2;
		compression.LBuck3 = TestPoint.Lbuck_side3;
		compression.N = (float)Math.Max(0, -TestPoint.AnalysisInfo.Forces[0]);
		double fcr(double length, double i)
		{
			if (length <= 0)
				return sec.Fy;
			double slenderness = length / i, fe = Math.PI * Math.PI * sec.E_bol_Fy * sec.Fy / (slenderness * slenderness);
			return slenderness <= 4.71 * sec.E_bol_Fy_Karekök ? Math.Pow(0.658, sec.Fy / fe) * sec.Fy : 0.877 * fe;
		}
		double fcrmin = Math.Min(fcr(TestPoint.Lbuck_side2, sec.i2), fcr(TestPoint.Lbuck_side3, sec.i3));
		double pn = fcrmin * EffectiveArea(sec, fcrmin);
		compression.Pn = (float)values.Available(pn, values.Compression);
		compression.PnCapacity = (float)values.Available(sec.Fy * sec.A, values.Compression);
		compression.Safe = compression.N / compression.Pn;
	}

	/// <summary>
	/// The effective area Ae of E7 at the stress Fcr: each slender element of an I section (the
	/// four flange halves bf / 2 by tf, unstiffened, λr = 0.56 √(E / Fy), c1 = 0.22, c2 = 1.49;
	/// the web h - 2tf by tw, stiffened, λr = 1.49 √(E / Fy), c1 = 0.18, c2 = 1.31) counts with
	/// its effective width be = b (1 - c1 √(Fel / Fcr)) √(Fel / Fcr), Fel = (c2 λr / λ)² Fy, when
	/// λ = b / t exceeds λr √(Fy / Fcr). Other sections keep their gross area.
	/// </summary>
	public static double EffectiveArea(SectionInfo sec, double fcr)
	{
		if (sec.GeometricSection is not WideFlangeSection w || fcr <= 0)
			return sec.A;
		double lost(double b, double t, double lambdar, double c1, double c2)
		{
			double lambda = b / t;
			if (lambda <= lambdar * Math.Sqrt(sec.Fy / fcr))
				return 0;
			double r = Math.Sqrt(Math.Pow(c2 * lambdar / lambda, 2) * sec.Fy / fcr);
			return (b - b * (1 - c1 * r) * r) * t;
		}
		return sec.A - (4 * lost(w.b / 2, w.tf, 0.56 * sec.E_bol_Fy_Karekök, 0.22, 1.49) + lost(w.h - 2 * w.tf, w.tw, 1.49 * sec.E_bol_Fy_Karekök, 0.18, 1.31)) * sec.LengthScale * sec.LengthScale;
	}
}
