namespace Designer.Steel.AiscBases;

using System;
using Designer.Infos;
using Designer.SteelSectionResults;
using ZENTEZO.Structures.DesingCodes.AiscBases;

public class SteelFrameCompressionAisc
{
	/// <summary>
	/// The flexural buckling strength (AISC 360-16, E3) about each axis with its own buckling
	/// length: Fe = π² E / (Lc / r)², Fcr = 0.658^(Fy / Fe) Fy up to Lc / r = 4.71 √(E / Fy), else
	/// 0.877 Fe; Pn = Fcr Ag. Pn is the smaller, as a design (φc) or allowable (Ωc) strength, and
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
		double pn = Math.Min(fcr(TestPoint.Lbuck_side2, sec.i2), fcr(TestPoint.Lbuck_side3, sec.i3)) * sec.A;
		compression.Pn = (float)values.Available(pn, values.Compression);
		compression.PnCapacity = (float)values.Available(sec.Fy * sec.A, values.Compression);
		compression.Safe = compression.N / compression.Pn;
	}
}
