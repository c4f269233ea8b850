namespace Designer.Steel.Eurocode;


using Designer.Infos;
using Designer.SteelSectionResults;

using ZENTEZO.Structures.Sections;

using System.Runtime.CompilerServices;

/// <summary>
/// Unlike the other Ec3 checks, this class declares no error group or codes.
/// </summary>
public class SteelFrameTorsionEc3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Calculate(SteelFrameTestLocation testpoint, ref Torsion torsion)
	{
	}
}
