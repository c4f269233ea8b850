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
	public static void Calculate(SteelFrameTestLocation TestPoint, ref Tension res)
    {
	}
}
