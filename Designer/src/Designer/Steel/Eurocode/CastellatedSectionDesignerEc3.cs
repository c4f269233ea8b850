namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;

using SectionDesigner.Design;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;

/// <summary>
/// Shares group id CSD1 and codes CSD101 to CSD104 with the AISC castellated designer. That
/// designer lists eight codes and 8 where this one has 7.
/// </summary>
[@MethodGroupTree("CSD1", ErrorType.HighError, 7)]
[@ErrorType("CSD101", ErrorType.HighError, "CSD1Message1")]
[@ErrorType("CSD102", ErrorType.HighError, "CSD1Message2")]
[@ErrorType("CSD103", ErrorType.HighError, "CSD1Message3")]
[@ErrorType("CSD104", ErrorType.HighError, "CSD1Message4")]
public class CastellatedSectionDesignerEc3
{
	/// <summary>
	/// The checks at an opening (SCI P355, EN 1993-1-1 resistances) under the point's forces in
	/// N and m: the major moment M carried as a couple of tee forces M / deffec (each tee also
	/// takes half the axial force); the vertical shear V by the two tees' webs; the Vierendeel
	/// bending of each tee, V/2 over half the opening's flat e, with its axial force (PMM:
	/// N / Npl,T + Mv / Wel,T fy); the web post's horizontal shear V s / deffec over the post's
	/// width at mid-depth, and its buckling under that force. Points in the filled lengths at the
	/// ends have no opening: the ordinary checks cover them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, CastelletedBeamPointResult castellatedres)
	{
		var info = testpoint.SectionInfo.PetekKesitInfo;
		castellatedres.Location = testpoint.Location;
		if (info == null || info.IsFilledregion(testpoint.Location))
			return;
		var values = ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues;
		double fy = info.Fy, g0 = values.gama0, tau = fy / System.Math.Sqrt(3) / g0;
		var f = testpoint.AnalysisInfo.Forces;
		double n = f[0], v = System.Math.Abs(f[2]), m = System.Math.Abs(f[4]);
		double teeforce = m / info.deffec + System.Math.Abs(n) / 2, npl = info.Atop * fy / g0;

		castellatedres.Bending.Mu2 = (float)m;
		castellatedres.Bending.Mn2 = (float)(npl * info.deffec);
		castellatedres.Bending.Safe = (float)(teeforce / npl);
		if (n > 0)
		{
			castellatedres.Tension.N = (float)n;
			castellatedres.Tension.T = (float)(info.Atotal * fy / g0);
			castellatedres.Tension.T_Kırılma = (float)(0.9 * info.Atotal * info.Fu / values.gama2);
			castellatedres.Tension.Safe = (float)(n / System.Math.Min(castellatedres.Tension.T, castellatedres.Tension.T_Kırılma));
		}
		else if (n < 0)
		{
			castellatedres.Compression.N = (float)-n;
			castellatedres.Compression.LBuck2 = info.Lcr2;
			castellatedres.Compression.LBuck3 = info.Lcr3;
			castellatedres.Compression.Pn = castellatedres.Compression.PnCapacity = (float)(info.Atotal * fy / g0);
			castellatedres.Compression.Safe = (float)(-n / castellatedres.Compression.Pn);
		}
		castellatedres.ShearVertical.Vu = (float)v;
		castellatedres.ShearVertical.Vn = (float)(2 * info.TeeDepth * info.WebThickness * tau);
		castellatedres.ShearVertical.Safe = (float)(v / castellatedres.ShearVertical.Vn);

		castellatedres.Pmm.Pu = (float)teeforce;
		castellatedres.Pmm.Pn = (float)npl;
		castellatedres.Pmm.Mu2 = (float)(v / 2 * info.e / 2);
		castellatedres.Pmm.Mn2 = (float)(info.TeeWel * fy / g0);
		castellatedres.Pmm.Safe_N = castellatedres.Pmm.Pu / castellatedres.Pmm.Pn;
		castellatedres.Pmm.Safe_M2 = castellatedres.Pmm.Mu2 / castellatedres.Pmm.Mn2;
		castellatedres.Pmm.Safe = castellatedres.Pmm.Safe_N + castellatedres.Pmm.Safe_M2;

		double vh = v * info.L_dist_hole / info.deffec;
		castellatedres.ShearHorizontal.Vu = (float)vh;
		castellatedres.ShearHorizontal.Vn = (float)(info.WebPostWidth * info.WebThickness * tau);
		castellatedres.ShearHorizontal.Safe = (float)(vh / castellatedres.ShearHorizontal.Vn);
		castellatedres.WebPostBukling.Vu = (float)vh;
		castellatedres.WebPostBukling.Vn = (float)info.Mn_webbuckling;
		castellatedres.WebPostBukling.Safe = (float)(vh / info.Mn_webbuckling);
	}
}
