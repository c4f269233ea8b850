namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;
using Designer.SteelSectionResults;

using SectionDesigner;

using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;

/// <summary>
/// Group EcT1 with four high-severity codes, one message key each. Calculate takes Tension by ref.
/// </summary>
[@MethodGroupTree("EcT1", ErrorType.HighError, 4)]
[@ErrorType("EcT101", ErrorType.HighError, "EcT1Message1")]
[@ErrorType("EcT102", ErrorType.HighError, "EcT1Message2")]
[@ErrorType("EcT103", ErrorType.HighError, "EcT1Message3")]
[@ErrorType("EcT104", ErrorType.HighError, "EcT1Message4")]
public class SteelFrameTensionEc3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	/// <summary>
	/// The tension resistance (EN 1993-1-1, 6.2.3): the smaller of the plastic A fy / γM0 and the
	/// ultimate 0.9 Anet fu / γM2 of the net section (the gross one when no holes are given).
	/// </summary>
	public static void Calculate(SteelFrameTestLocation TestPoint, ref Tension res)
    {
		var sec = TestPoint.SectionInfo;
		var values = ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues;
		double anet = sec.Anet > 0 ? sec.Anet : sec.A;
		res.N = (float)System.Math.Max(0, TestPoint.AnalysisInfo.Forces[0]);
		res.T = res.N;
		res.T_Kırılma = (float)System.Math.Min(sec.A * sec.Fy / values.gama0, 0.9 * anet * sec.Fu / values.gama2);
		res.Safe = res.T / res.T_Kırılma;
	}
}
