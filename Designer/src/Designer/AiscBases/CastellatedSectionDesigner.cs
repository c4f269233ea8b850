namespace Designer.AiscBases;

using CoreApi.ErrorManagement;

using Designer.Infos;

using SectionDesigner.Design;

using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes.AiscBases;

using System.Runtime.CompilerServices;

/// <summary>
/// CSD101 to CSD104 match the Eurocode castellated designer under the same group id CSD1. CSD105 to
/// CSD108 exist only here.
/// </summary>
[@MethodGroupTree("CSD1", ErrorType.HighError, 8)]
[@ErrorType("CSD101", ErrorType.HighError, "CSD1Message1")]
[@ErrorType("CSD102", ErrorType.HighError, "CSD1Message2")]
[@ErrorType("CSD103", ErrorType.HighError, "CSD1Message3")]
[@ErrorType("CSD104", ErrorType.HighError, "CSD1Message4")]
[@ErrorType("CSD105", ErrorType.HighError, "CSD1Message5")]
[@ErrorType("CSD106", ErrorType.HighError, "CSD1Message6")]
[@ErrorType("CSD107", ErrorType.HighError, "CSD1Message7")]
[@ErrorType("CSD108", ErrorType.HighError, "CSD1Message8")]
public class CastellatedSectionDesigner
{
	/// <summary>
	/// The checks at an opening by AISC 360-16 and Design Guide 31 under the point's forces in N
	/// and m, with the code's resistance (LRFD) or safety (ASD) factors: the major moment M as a
	/// couple of tee forces M / deffec (each tee also takes half the axial force) against Fy A_T
	/// (D2, E3 section yield); the vertical shear by the two tees' webs 0.6 Fy Aw (G2.1); the
	/// Vierendeel bending of each tee, V/2 over half the opening's flat e, with its axial force by
	/// H1-1 (elastic modulus of the tee); the web post's horizontal shear V s / deffec against
	/// 0.6 Fy w tw, and its buckling as a strut w x tw over 0.5 √(w² + ho²) (E3). Points in the
	/// filled lengths at the ends have no opening: the ordinary checks cover them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, AiscScalerValues values, CastelletedBeamPointResult castellatedres)
	{
		var info = testpoint.SectionInfo.PetekKesitInfo;
		castellatedres.Location = testpoint.Location;
		if (info == null || info.IsFilledregion(testpoint.Location))
			return;
		double fy = info.Fy;
		var f = testpoint.AnalysisInfo.Forces;
		double n = f[0], v = System.Math.Abs(f[2]), m = System.Math.Abs(f[4]);
		double teeforce = m / info.deffec + System.Math.Abs(n) / 2, pc = values.Available(info.Atop * fy, values.Compression);

		castellatedres.Bending.Mu2 = (float)m;
		castellatedres.Bending.Mn2 = (float)(pc * info.deffec);
		castellatedres.Bending.Safe = (float)(teeforce / pc);
		if (n > 0)
		{
			castellatedres.Tension.N = (float)n;
			castellatedres.Tension.T = (float)values.Available(info.Atotal * fy, values.TensionYield);
			castellatedres.Tension.T_Kırılma = (float)values.Available(info.Atotal * info.Fu, values.TensionFracture);
			castellatedres.Tension.Safe = (float)(n / System.Math.Min(castellatedres.Tension.T, castellatedres.Tension.T_Kırılma));
		}
		else if (n < 0)
		{
			castellatedres.Compression.N = (float)-n;
			castellatedres.Compression.LBuck2 = info.Lcr2;
			castellatedres.Compression.LBuck3 = info.Lcr3;
			castellatedres.Compression.Pn = castellatedres.Compression.PnCapacity = (float)values.Available(info.Atotal * fy, values.Compression);
			castellatedres.Compression.Safe = (float)(-n / castellatedres.Compression.Pn);
		}
		castellatedres.ShearVertical.Vu = (float)v;
		castellatedres.ShearVertical.Vn = (float)values.Available(0.6 * fy * 2 * info.TeeDepth * info.WebThickness, values.Shear);
		castellatedres.ShearVertical.Safe = (float)(v / castellatedres.ShearVertical.Vn);

		castellatedres.Pmm.Pu = (float)teeforce;
		castellatedres.Pmm.Pn = (float)pc;
		castellatedres.Pmm.Mu2 = (float)(v / 2 * info.e / 2);
		castellatedres.Pmm.Mn2 = (float)values.Available(info.TeeWel * fy, values.Bending);
		castellatedres.Pmm.Safe_N = castellatedres.Pmm.Pu / castellatedres.Pmm.Pn;
		castellatedres.Pmm.Safe_M2 = castellatedres.Pmm.Mu2 / castellatedres.Pmm.Mn2;
		castellatedres.Pmm.Safe = castellatedres.Pmm.Safe_N >= 0.2 ? castellatedres.Pmm.Safe_N + 8f / 9 * castellatedres.Pmm.Safe_M2 : castellatedres.Pmm.Safe_N / 2 + castellatedres.Pmm.Safe_M2;

		double vh = v * info.L_dist_hole / info.deffec, post = info.WebPostWidth * info.WebThickness;
		castellatedres.ShearHorizontal.Vu = (float)vh;
		castellatedres.ShearHorizontal.Vn = (float)values.Available(0.6 * fy * post, values.Shear);
		castellatedres.ShearHorizontal.Safe = (float)(vh / castellatedres.ShearHorizontal.Vn);
		double slender = 0.5 * System.Math.Sqrt(info.WebPostWidth * info.WebPostWidth + info.HoleHeight * info.HoleHeight) * System.Math.Sqrt(12) / info.WebThickness;
		double fe = System.Math.PI * System.Math.PI * info.E / (slender * slender);
		double fcr = fy / fe <= 2.25 ? System.Math.Pow(0.658, fy / fe) * fy : 0.877 * fe;
		castellatedres.WebPostBukling.Vu = (float)vh;
		castellatedres.WebPostBukling.Vn = (float)values.Available(fcr * post, values.Compression);
		castellatedres.WebPostBukling.Safe = (float)(vh / castellatedres.WebPostBukling.Vn);
	}
}
