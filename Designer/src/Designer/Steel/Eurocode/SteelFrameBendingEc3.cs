namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;
using Designer.SteelSectionResults;

using SectionDesigner;
using SectionDesigner.Design;

using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections.SingleSections;

using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// Twelve codes, but EcE108 and EcE109 share the key EcE1Message8. From EcE110 on, the message
/// number runs one behind the code: EcE110 shows EcE1Message9, and EcE112 shows EcE1Message11.
/// </summary>
[@MethodGroupTree("EcE1", ErrorType.HighError, 12)]
[@ErrorType("EcE101", ErrorType.HighError, "EcE1Message1")]
[@ErrorType("EcE102", ErrorType.HighError, "EcE1Message2")]
[@ErrorType("EcE103", ErrorType.HighError, "EcE1Message3")]
[@ErrorType("EcE104", ErrorType.HighError, "EcE1Message4")]
[@ErrorType("EcE105", ErrorType.HighError, "EcE1Message5")]
[@ErrorType("EcE106", ErrorType.HighError, "EcE1Message6")]
[@ErrorType("EcE107", ErrorType.HighError, "EcE1Message7")]
[@ErrorType("EcE108", ErrorType.HighError, "EcE1Message8")]
[@ErrorType("EcE109", ErrorType.HighError, "EcE1Message8")]
[@ErrorType("EcE110", ErrorType.HighError, "EcE1Message9")]
[@ErrorType("EcE111", ErrorType.HighError, "EcE1Message10")]
[@ErrorType("EcE112", ErrorType.HighError, "EcE1Message11")]
public class SteelFrameBendingEc3
{
	/// <summary>
	/// The bending result goes by ref, so the caller's variable must be assigned before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint, ref BendingAisc bending)
	{
		// The bending resistance of the section about each axis (EN 1993-1-1, 6.2.5): the plastic
		// modulus for classes 1 and 2, the elastic one for classes 3 and 4; about the major axis
		// reduced by lateral torsional buckling (6.3.2).
		var sec = TestPoint.SectionInfo;
		bool plastic = TestPoint.SectionClassEc3 == SectionClassEc3.Class1 || TestPoint.SectionClassEc3 == SectionClassEc3.Class2;
		double w2 = plastic ? sec.Wp2 : sec.We2, w3 = plastic ? sec.Wp3 : sec.We3;
		if (TestPoint.SectionClassEc3 == SectionClassEc3.Class4 && sec.GeometricSection is WideFlangeSection w)
		{
			w2 = EffectiveModulus(sec, w);
			w3 = EffectiveModulusMinor(sec, w);
		}
		double gama0 = ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama0;
		var f = TestPoint.AnalysisInfo.Forces;
		bending.Mu2 = (float)System.Math.Abs(f[4]);
		bending.Mu3 = (float)System.Math.Abs(f[5]);
		bending.Mn2 = (float)(System.Math.Min(w2 * sec.Fy / gama0, Calculate_LTBFactor(TestPoint, w2, sec.Fy) * w2 * sec.Fy / ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama1));
		bending.Mn3 = (float)(w3 * sec.Fy / gama0);
		bending.Safe = System.Math.Max(bending.Mu2 / bending.Mn2, bending.Mu3 / bending.Mn3);
	}

	/// <summary>
	/// The effective elastic modulus Weff,y of a class 4 I section bent about its major axis (EN
	/// 1993-1-5, 4.4), from its plates (b x tf flanges, hw x tw web): the compression flange's
	/// outstands keep ρ c (kσ = 0.43, ρ = (λ̄p - 0.188) / λ̄p² beyond 0.748); with that flange the
	/// neutral axis gives the web's ψ, kσ (Table 4.1: 7.81 - 6.29ψ + 9.78ψ² to ψ = -1, 23.9 at
	/// -1, 5.98 (1 - ψ)² below) and ρ = (λ̄p - 0.055 (3 + ψ)) / λ̄p² beyond 0.5 + √(0.085 -
	/// 0.055ψ), λ̄p = c / t / (28.4 ε √kσ); of its compressed depth bc = c / (1 - ψ) the
	/// effective ρ bc stays, 0.4 of it at the flange and 0.6 at the neutral axis. Weff is Ieff
	/// over the farther fibre from the effective section's neutral axis.
	/// </summary>
	internal static double EffectiveModulus(SectionInfo sec, WideFlangeSection w)
	{
		double s = sec.LengthScale, epsilon = System.Math.Sqrt(235e6 / sec.Fy), h = w.h * s, b = w.b * s, tw = w.tw * s, tf = w.tf * s, hw = h - 2 * tf, c = (b - tw) / 2;
		double rho(double ct, double ksigma, double limit, double k)
		{
			double lambdap = ct / (28.4 * epsilon * System.Math.Sqrt(ksigma));
			return lambdap <= limit ? 1 : System.Math.Min(1, (lambdap - k) / (lambdap * lambdap));
		}
		// Rectangles (area, centroid from the tension face, own I); a lost strip is a negative one.
		var parts = new System.Collections.Generic.List<(double a, double y, double i)> { (b * tf, tf / 2, b * tf * tf * tf / 12), (b * tf, h - tf / 2, b * tf * tf * tf / 12), (tw * hw, h / 2, tw * hw * hw * hw / 12) };
		double lostflange = 2 * (1 - rho(c / tf, 0.43, 0.748, 0.188)) * c * tf;
		parts.Add((-lostflange, h - tf / 2, -lostflange * tf * tf / 12));
		double axis() => parts.Sum(p => p.a * p.y) / parts.Sum(p => p.a);
		double e = axis(), psi = (tf - e) / (h - tf - e);
		double ksigma = psi > -1 ? 7.81 - 6.29 * psi + 9.78 * psi * psi : psi == -1 ? 23.9 : 5.98 * (1 - psi) * (1 - psi);
		double bc = hw / (1 - psi), beff = rho(hw / tw, ksigma, 0.5 + System.Math.Sqrt(0.085 - 0.055 * psi), 0.055 * (3 + psi)) * bc, hole = bc - beff;
		parts.Add((-tw * hole, h - tf - 0.4 * beff - hole / 2, -tw * hole * hole * hole / 12));
		e = axis();
		return parts.Sum(p => p.i + p.a * (p.y - e) * (p.y - e)) / System.Math.Max(e, h - e);
	}

	/// <summary>
	/// The effective elastic modulus Weff,z of a class 4 I section bent about its minor axis (EN
	/// 1993-1-5, 4.4), from its plates: on each flange the compressed outstand, its stress from 0
	/// at the web to the most at its tip (ψ = 0, kσ = 0.57, Table 4.2), keeps ρ c from the web
	/// (ρ = (λ̄p - 0.188) / λ̄p² beyond 0.748); Weff is Ieff over the farther fibre of the
	/// effective section from its neutral axis.
	/// </summary>
	internal static double EffectiveModulusMinor(SectionInfo sec, WideFlangeSection w)
	{
		double s = sec.LengthScale, epsilon = System.Math.Sqrt(235e6 / sec.Fy), h = w.h * s, b = w.b * s, tw = w.tw * s, tf = w.tf * s, hw = h - 2 * tf, c = (b - tw) / 2;
		double lambdap = c / tf / (28.4 * epsilon * System.Math.Sqrt(0.57));
		double lost = (lambdap <= 0.748 ? 0 : 1 - System.Math.Min(1, (lambdap - 0.188) / (lambdap * lambdap))) * c;
		// Gross plates about the web's axis, and the two lost tips on the compressed side (y < 0).
		double a = 2 * b * tf + hw * tw, i = 2 * tf * b * b * b / 12 + hw * tw * tw * tw / 12, alost = 2 * lost * tf, y = -(b / 2 - lost / 2);
		double e = -alost * y / (a - alost);
		double ieff = i + a * e * e - alost * (lost * lost / 12 + (y - e) * (y - e));
		return ieff / System.Math.Max(b / 2 - lost + e, b / 2 - e);
	}

	/// <summary>
	/// The general LTB factor and the two other variants share one signature: test point, wy and
	/// fy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		// Rolled I sections by 6.3.2.3, the others by the general case 6.3.2.2.
		return TestPoint.SectionInfo.GeometricSection is WideFlangeSection ? Calculate_LTBFactor_hadde(TestPoint, wy, fy) : Calculate_LTBFactor_general(TestPoint, wy, fy);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor_hadde(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		// χLT of rolled sections (6.3.2.3): λ̄LT,0 = 0.4, β = 0.75, and χLT ≤ 1 / λ̄LT².
		double mcr = get_mcr(TestPoint);
		if (double.IsInfinity(mcr))
			return 1;
		double l = System.Math.Sqrt(wy * fy / mcr);
		if (l <= 0.4)
			return 1;
		double fi = 0.5 * (1 + get_alpha_lt2(TestPoint) * (l - 0.4) + 0.75 * l * l);
		return System.Math.Min(System.Math.Min(1, 1 / (l * l)), 1 / (fi + System.Math.Sqrt(fi * fi - 0.75 * l * l)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_alpha_lt2(SteelFrameTestLocation testpoint)
	{
		// Table 6.5 (rolled I): curve b for h/b ≤ 2, c above.
		var w = testpoint.SectionInfo.GeometricSection as WideFlangeSection;
		return w != null && w.h / w.b <= 2 ? 0.34 : 0.49;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor_general(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		double mcr = get_mcr(TestPoint);
		if (double.IsInfinity(mcr))
			return 1;
		return Functions.Calculate_BucklingReductionFactor(System.Math.Sqrt(wy * fy / mcr), get_alpha_lt(TestPoint));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_alpha_lt(SteelFrameTestLocation testpoint)
	{
		// Table 6.4: rolled I sections curve a (h/b ≤ 2) or b, other sections curve d.
		var w = testpoint.SectionInfo.GeometricSection as WideFlangeSection;
		if (w == null)
			return 0.76;
		return w.h / w.b <= 2 ? 0.21 : 0.34;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_mcr(SteelFrameTestLocation testpoint)
	{
		// The elastic critical moment of a doubly symmetric section under uniform moment (C1 = 1)
		// over the longer of its unbraced top and bottom flange lengths; a braced member never
		// buckles laterally.
		var sec = testpoint.SectionInfo;
		double l = System.Math.Max(testpoint.LTb_Top, testpoint.LTb_Bottom);
		if (l <= 0)
			return double.PositiveInfinity;
		double e = sec.E_bol_Fy * sec.Fy, g = sec.Malzeme.G * 1e6, iz = sec.Iminor;
		double euler = System.Math.PI * System.Math.PI * e * iz / (l * l);
		return euler * System.Math.Sqrt(sec.Cw / iz + g * sec.I1 / euler);
	}
}
