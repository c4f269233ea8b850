/*
 * Checks the shear at a test point about both section axes against the plastic shear resistance,
 * and stores the demands, resistances, ratios and the point's forces.
 */
namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;
using Designer.SteelSectionResults;

using SectionDesigner.Design;

using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;
[@MethodGroupTree("EcS1", ErrorType.HighError, 3)]
[@ErrorType("EcS101", ErrorType.HighError, "EcS1Message1")]
[@ErrorType("EcS102", ErrorType.HighError, "EcS1Message2")]
[@ErrorType("EcS103", ErrorType.HighError, "EcS1Message3")]
public class SteelFrameShearEc3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint,
		ref Shear shear)
	{
		// The plastic shear resistance Av fy / (√3 γM0) of each axis (EN 1993-1-1, 6.2.6).
		var sec = TestPoint.SectionInfo;
		// Example: fy = 355e6 and γM0 = 1.0 give k ≈ 204.96e6, so Av2 = 0.003 gives Vn2 ≈ 614.9e3.
		double k = sec.Fy / System.Math.Sqrt(3) / ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama0;
		var f = TestPoint.AnalysisInfo.Forces;
		shear.Vu2 = (float)System.Math.Abs(f[1]);
		shear.Vu3 = (float)System.Math.Abs(f[2]);
		shear.Vn2 = (float)(sec.Av2 * k);
		shear.Vn3 = (float)(sec.Av3 * k);
		// A zero demand gives a zero ratio without dividing.
		shear.Safe2 = shear.Vu2 == 0 ? 0 : shear.Vu2 / shear.Vn2;
		shear.Safe3 = shear.Vu3 == 0 ? 0 : shear.Vu3 / shear.Vn3;
		shear.CriticalForce = new SectionForces(f, TestPoint.Location);
	}
}
