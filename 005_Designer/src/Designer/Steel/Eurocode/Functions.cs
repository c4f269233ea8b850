namespace Designer.Steel.Eurocode;

using System.Runtime.CompilerServices;

using Designer.Infos;
public class Functions
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double Calculate_BucklingReductionFactor(double narinlik, double a)
	{
		return 0;
	}
}
