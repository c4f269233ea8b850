namespace Designer.AiscBases;

using CoreApi.Design;

using Designer.Infos;
using Designer.SteelSectionResults;

using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

public class SteelCombineForces
{
	/// <summary>
	/// The forces and ratios are those of the Eurocode version; the results all go by ref.
	/// Axial force with bending about both axes (AISC 360-16, H1.1): Pr / Pc + 8/9 (Mrx / Mcx +
	/// Mry / Mcy) when Pr / Pc ≥ 0.2 (H1-1a), else Pr / 2Pc + (Mrx / Mcx + Mry / Mcy) (H1-1b), the
	/// axial strength in compression the buckling one.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint, ref BendingAisc bendtest,
		ref Compression comptest, ref Tension tensiontest, ref PMM pmm)
	{
		Steel.Eurocode.SteelCombineForcesEc3.Calculate(TestPoint, ref bendtest, ref comptest, ref tensiontest, ref pmm);
		bool large = pmm.Safe_N >= 0.2f;
		pmm.Safe = large ? pmm.Safe_N + 8f / 9f * (pmm.Safe_M2 + pmm.Safe_M3) : pmm.Safe_N / 2 + pmm.Safe_M2 + pmm.Safe_M3;
		pmm.PmmFormuleIndex = (byte)(large ? 1 : 2);
	}
}
