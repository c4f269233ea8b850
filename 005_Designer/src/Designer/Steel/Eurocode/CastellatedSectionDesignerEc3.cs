namespace Designer.Steel.Eurocode;

using CoreApi.ErrorManagement;

using Designer.Infos;

using SectionDesigner.Design;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;

/// <summary>
/// Shares group id CSD1 and codes CSD101 to CSD104 with the AISC castellated designer. That
/// designer lists eight codes and 8 where this one has 7.
/// </summary>
[@MethodGroupTree("CSD1", ErrorType.HighError, 7)]
[@ErrorType("CSD101", ErrorType.HighError, "CSD1Message1")]
[@ErrorType("CSD102", ErrorType.HighError, "CSD1Message2")]
[@ErrorType("CSD103", ErrorType.HighError, "CSD1Message3")]
[@ErrorType("CSD104", ErrorType.HighError, "CSD1Message4")]
public class CastellatedSectionDesignerEc3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, CastelletedBeamPointResult castellatedres)
	{
	}
}
