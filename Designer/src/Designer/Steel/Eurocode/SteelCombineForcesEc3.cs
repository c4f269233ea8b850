namespace Designer.Steel.Eurocode;

using System.Runtime.CompilerServices;

using Designer.Infos;
using Designer.SteelSectionResults;
public class SteelCombineForcesEc3
{
	/// <summary>
	/// All four results go by ref, so callers must pass definitely assigned variables.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint, ref BendingAisc bendtest,
		ref Compression comptest, ref Tension tensiontest, ref PMM pmm)
	{
		// Axial force with bending about both axes, added linearly (EN 1993-1-1, 6.2.1(7)), the
		// axial part against the buckling resistance when the member is compressed.
		bool compressed = comptest.N > 0;
		pmm.Pu = compressed ? comptest.N : tensiontest.N;
		pmm.Pn = compressed ? comptest.Pn : tensiontest.T_Kırılma;
		pmm.Mu2 = bendtest.Mu2;
		pmm.Mu3 = bendtest.Mu3;
		pmm.Mn2 = bendtest.Mn2;
		pmm.Mn3 = bendtest.Mn3;
		pmm.Safe_N = pmm.Pu / pmm.Pn;
		pmm.Safe_M2 = pmm.Mu2 / pmm.Mn2;
		pmm.Safe_M3 = pmm.Mu3 / pmm.Mn3;
		pmm.Safe = pmm.Safe_N + pmm.Safe_M2 + pmm.Safe_M3;
		pmm.PmmFormuleIndex = (byte)(compressed ? 1 : 0);
	}
}
