namespace Designer.Steel.AiscBases;

using System;
using Designer.Infos;
using Designer.SteelSectionResults;
using ZENTEZO.Structures.DesingCodes.AiscBases;

public class SteelFrameTensionAisc
{
	/// <summary>
	/// The tensile strength (AISC 360-16, D2): the smaller of yielding Fy Ag (φt 0.90, Ωt 1.67)
	/// and rupture Fu Ae (φt 0.75, Ωt 2.00) of the net section (the gross one when no holes are
	/// given, shear lag U = 1).
	/// </summary>
	public static void Calculate(SteelFrameTestLocation TestPoint, AiscScalerValues values, ref Tension res)
	{
		var sec = TestPoint.SectionInfo;
		double anet = sec.Anet > 0 ? sec.Anet : sec.A;
		res.N = (float)Math.Max(0, TestPoint.AnalysisInfo.Forces[0]);
		res.T = res.N;
		res.T_Kırılma = (float)Math.Min(values.Available(sec.Fy * sec.A, values.TensionYield), values.Available(sec.Fu * anet, values.TensionFracture));
		res.Safe = res.T / res.T_Kırılma;
	}
}
