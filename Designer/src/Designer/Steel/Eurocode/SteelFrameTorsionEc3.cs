namespace Designer.Steel.Eurocode;


using Designer.Infos;
using Designer.SteelSectionResults;

using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;

/// <summary>
/// Unlike the other Ec3 checks, this class declares no error group or codes.
/// </summary>
public class SteelFrameTorsionEc3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, ref Torsion torsion)
	{
		// St Venant torsion (EN 1993-1-1, 6.2.7): the yield of the shear stress T t / It at the
		// thickest wall, T_Rd = It fy / (√3 t_max γM0).
		var sec = testpoint.SectionInfo;
		double tmax = sec.GeometricSection.GetMaxThicknes() * sec.LengthScale;
		torsion.T = (float)System.Math.Abs(testpoint.AnalysisInfo.Forces[3]);
		torsion.Tn = (float)(sec.I1 * sec.Fy / (System.Math.Sqrt(3) * tmax * ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama0));
		torsion.Safe = torsion.T == 0 ? 0 : torsion.T / torsion.Tn;
	}
}
