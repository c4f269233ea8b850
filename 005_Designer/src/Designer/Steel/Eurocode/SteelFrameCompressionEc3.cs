namespace Designer.Steel.Eurocode;


using Designer.Infos;
using Designer.SteelSectionResults;

using CoreApi.ErrorManagement;

using CoreApi.Design.SectionClass;

using System.Runtime.CompilerServices;


/// <summary>
/// Group EcC1 with five high-severity codes, EcC101 to EcC105, each with its own message key.
/// </summary>
[@MethodGroupTree("EcC1", ErrorType.HighError, 5)]
[@ErrorType("EcC101", ErrorType.HighError, "EcC1Message1")]
[@ErrorType("EcC102", ErrorType.HighError, "EcC1Message2")]
[@ErrorType("EcC103", ErrorType.HighError, "EcC1Message3")]
[@ErrorType("EcC104", ErrorType.HighError, "EcC1Message4")]
[@ErrorType("EcC105", ErrorType.HighError, "EcC1Message5")]
public class SteelFrameCompressionEc3
{
	/// <summary>
	/// Compression goes by ref, so it must be assigned before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation TestPoint,
		ref Compression compression)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double Calculate_eğilmeli_burulma_capacity(SteelFrameTestLocation TestPoint)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double getalpha(BucklingCurveEc curve)
	{
		return 0;
	}
}
