namespace Designer.AiscBases;

using CoreApi.ErrorManagement;

using Designer.Infos;

using SectionDesigner.Design;

using ZENTEZO.Structures.StructureElements.Frames;

using System.Runtime.CompilerServices;

/// <summary>
/// CSD101 to CSD104 match the Eurocode castellated designer under the same group id CSD1. CSD105 to
/// CSD108 exist only here.
/// </summary>
[@MethodGroupTree("CSD1", ErrorType.HighError, 8)]
[@ErrorType("CSD101", ErrorType.HighError, "CSD1Message1")]
[@ErrorType("CSD102", ErrorType.HighError, "CSD1Message2")]
[@ErrorType("CSD103", ErrorType.HighError, "CSD1Message3")]
[@ErrorType("CSD104", ErrorType.HighError, "CSD1Message4")]
[@ErrorType("CSD105", ErrorType.HighError, "CSD1Message5")]
[@ErrorType("CSD106", ErrorType.HighError, "CSD1Message6")]
[@ErrorType("CSD107", ErrorType.HighError, "CSD1Message7")]
[@ErrorType("CSD108", ErrorType.HighError, "CSD1Message8")]
public class CastellatedSectionDesigner
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, CastelletedBeamPointResult castellatedres)
	{
	}
}
