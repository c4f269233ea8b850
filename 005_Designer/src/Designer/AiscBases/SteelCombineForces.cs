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
	/// As in the Eurocode version, the bending, compression, tension and PMM results all go by ref.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint, ref BendingAisc bendtest,
		ref Compression comptest, ref Tension tensiontest, ref PMM pmm)
	{
	}
}
