namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;
using Designer.SteelSectionResults;

using SectionDesigner.Design;

using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;
/// <summary>
/// Group EcS1 with three high-severity codes, one message key each.
/// </summary>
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
	}
}
