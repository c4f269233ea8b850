namespace Designer.Steel.Eurocode;

using System.Runtime.CompilerServices;

using Designer.DesignOrganizer;
using Designer.Infos;
using Designer.WixControls.MessageBoxer;
using STA.Algorithms;
using STA.Algorithms.Root;
using STA.Maths.LowLevel;
public class Functions
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double Calculate_BucklingReductionFactor(double narinlik, double a)
	{
		return 0;
	}
}
