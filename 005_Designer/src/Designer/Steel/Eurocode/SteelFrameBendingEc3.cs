namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;
using Designer.SteelSectionResults;

using SectionDesigner;
using SectionDesigner.Design;

using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;

using System.Runtime.CompilerServices;

/// <summary>
/// Twelve codes, but EcE108 and EcE109 share the key EcE1Message8. From EcE110 on, the message
/// number runs one behind the code: EcE110 shows EcE1Message9, and EcE112 shows EcE1Message11.
/// </summary>
[@MethodGroupTree("EcE1", ErrorType.HighError, 12)]
[@ErrorType("EcE101", ErrorType.HighError, "EcE1Message1")]
[@ErrorType("EcE102", ErrorType.HighError, "EcE1Message2")]
[@ErrorType("EcE103", ErrorType.HighError, "EcE1Message3")]
[@ErrorType("EcE104", ErrorType.HighError, "EcE1Message4")]
[@ErrorType("EcE105", ErrorType.HighError, "EcE1Message5")]
[@ErrorType("EcE106", ErrorType.HighError, "EcE1Message6")]
[@ErrorType("EcE107", ErrorType.HighError, "EcE1Message7")]
[@ErrorType("EcE108", ErrorType.HighError, "EcE1Message8")]
[@ErrorType("EcE109", ErrorType.HighError, "EcE1Message8")]
[@ErrorType("EcE110", ErrorType.HighError, "EcE1Message9")]
[@ErrorType("EcE111", ErrorType.HighError, "EcE1Message10")]
[@ErrorType("EcE112", ErrorType.HighError, "EcE1Message11")]
public class SteelFrameBendingEc3
{
	/// <summary>
	/// The bending result goes by ref, so the caller's variable must be assigned before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint, ref BendingAisc bending)
	{
	}

	/// <summary>
	/// The general LTB factor and the two other variants share one signature: test point, wy and
	/// fy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor_hadde(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_alpha_lt2(SteelFrameTestLocation testpoint)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double Calculate_LTBFactor_general(SteelFrameTestLocation TestPoint, double wy, double fy)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_alpha_lt(SteelFrameTestLocation testpoint)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double get_mcr(SteelFrameTestLocation testpoint)
	{
		return 0;
	}
}
