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
	}
}
