namespace Designer.Steel.Eurocode;


using System;
using Designer.Infos;
using Designer.SteelSectionResults;

using CoreApi.ErrorManagement;

using CoreApi.Design.SectionClass;

using System.Runtime.CompilerServices;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;


/// <summary>
/// Group EcC1 with five high-severity codes, EcC101 to EcC105, each with its own message key.
/// </summary>
[@MethodGroupTree("EcC1", ErrorType.HighError, 5)]
[@ErrorType("EcC101", ErrorType.HighError, "EcC1Message1")]
[@ErrorType("EcC102", ErrorType.HighError, "EcC1Message2")]
[@ErrorType("EcC103", ErrorType.HighError, "EcC1Message3")]
[@ErrorType("EcC104", ErrorType.HighError, "EcC1Message4")]
[@ErrorType("EcC105", ErrorType.HighError, "EcC1Message5")]
public class SteelFrameCompressionEc3
{
	/// <summary>
	/// Compression goes by ref, so it must be assigned before the call.
	/// The flexural buckling resistance N_b,Rd = χ A fy / γM1 (EN 1993-1-1, 6.3.1) about each axis
	/// with its own buckling length and curve, and in torsion (6.3.1.4); Pn is the smallest,
	/// PnCapacity the cross-section
	/// resistance A fy / γM0 (6.2.4). A class 4 section takes its effective area Aeff in both, and
	/// λ̄ = L / i / λ1 √(Aeff / A). A tensile force gives no compression demand.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint,
		ref Compression compression)
	{
		var sec = TestPoint.SectionInfo;
		var values = Ec3ScalerValues.CurrentValues;
		compression.LBuck2 = TestPoint.Lbuck_side2;
		compression.LBuck3 = TestPoint.Lbuck_side3;
		compression.N = (float)Math.Max(0, -TestPoint.AnalysisInfo.Forces[0]);
		double aeff = EffectiveArea(sec), npl = aeff * sec.Fy;
		double nb(double length, double i, BucklingCurveEc curve) =>
			length <= 0 ? npl / values.gama1 : Functions.Calculate_BucklingReductionFactor(length / i / (Math.PI * Math.Sqrt(sec.E_bol_Fy)) * Math.Sqrt(aeff / sec.A), getalpha(curve)) * npl / values.gama1;
		compression.Pn = (float)Math.Min(Math.Min(nb(TestPoint.Lbuck_side2, sec.i2, TestPoint.BuckCurve2), nb(TestPoint.Lbuck_side3, sec.i3, TestPoint.BuckCurve3)), Calculate_eğilmeli_burulma_capacity(TestPoint));
		compression.PnCapacity = (float)(npl / values.gama0);
		compression.Safe = compression.N / compression.Pn;
	}

	/// <summary>
	/// The effective area of an I section in uniform compression (EN 1993-1-5, 4.4, ψ = 1): each
	/// class 4 element (EN 1993-1-1 Table 5.2: an outstand beyond 14 ε, an internal part beyond
	/// 42 ε) of the flange outstands c = (b - tw) / 2 (kσ = 0.43) and the web c = h - 2tf
	/// (kσ = 4) keeps ρ c of its width, λ̄p = c / t / (28.4 ε √kσ), ρ = (λ̄p - 0.188) / λ̄p²
	/// beyond 0.748 for an outstand and (λ̄p - 0.22) / λ̄p² beyond 0.673 for an internal part.
	/// Other sections keep their gross area.
	/// </summary>
	public static double EffectiveArea(SectionInfo sec)
	{
		if (sec.GeometricSection is not ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection w)
			return sec.A;
		double epsilon = Math.Sqrt(235e6 / sec.Fy);
		double lost(double c, double t, double class3, double ksigma, double limit, double k)
		{
			double lambdap = c / t / (28.4 * epsilon * Math.Sqrt(ksigma));
			return c / t <= class3 * epsilon || lambdap <= limit ? 0 : (1 - Math.Min(1, (lambdap - k) / (lambdap * lambdap))) * c * t;
		}
		return sec.A - (4 * lost((w.b - w.tw) / 2, w.tf, 14, 0.43, 0.748, 0.188) + lost(w.h - 2 * w.tf, w.tw, 42, 4, 0.673, 0.22)) * sec.LengthScale * sec.LengthScale;
	}

	/// <summary>
	/// The torsional buckling resistance (EN 1993-1-1, 6.3.1.4) of an I section, its shear centre
	/// on its centroid: Ncr,T = (G It + π² E Iw / LT²) / (i2² + i3²) over its torsional buckling
	/// length LT, λ̄T = √(Aeff fy / Ncr,T) on the curve of its minor axis, N_b,Rd = χ Aeff fy /
	/// γM1; none (infinite) for other sections or without a torsional length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double Calculate_eğilmeli_burulma_capacity(SteelFrameTestLocation TestPoint)
	{
		var sec = TestPoint.SectionInfo;
		double lt = TestPoint.Ltorsion;
		if (lt <= 0 || sec.GeometricSection is not ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection)
			return double.PositiveInfinity;
		double e = sec.E_bol_Fy * sec.Fy, g = sec.Malzeme.G * 1e6, aeff = EffectiveArea(sec);
		double ncr = (g * sec.I1 + Math.PI * Math.PI * e * sec.Cw / (lt * lt)) / (sec.i2 * sec.i2 + sec.i3 * sec.i3);
		var curve = sec.i2 <= sec.i3 ? TestPoint.BuckCurve2 : TestPoint.BuckCurve3;
		return Functions.Calculate_BucklingReductionFactor(Math.Sqrt(aeff * sec.Fy / ncr), getalpha(curve)) * aeff * sec.Fy / Ec3ScalerValues.CurrentValues.gama1;
	}

	/// <summary>
	/// The imperfection factor α of a buckling curve (EN 1993-1-1, Table 6.1): a0, a, b, c, d.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double getalpha(BucklingCurveEc curve)
	{
		switch (curve)
		{
			case BucklingCurveEc.Zero: return 0.13;
			case BucklingCurveEc.A: return 0.21;
			case BucklingCurveEc.B: return 0.34;
			case BucklingCurveEc.ci: return 0.49;
			default: return 0.76;
		}
	}
}
