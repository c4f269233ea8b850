namespace Designer.Steel.Eurocode;

using System;
using System.Runtime.CompilerServices;
using Designer.Infos;

public class Functions
{
	/// <summary>
	/// The reduction factor χ of a buckling curve (EN 1993-1-1, 6.3.1.2): narinlik is the
	/// non-dimensional slenderness λ̄, a the curve's imperfection factor α.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double Calculate_BucklingReductionFactor(double narinlik, double a)
	{
		if (narinlik <= 0.2)
			return 1;
		double fi = 0.5 * (1 + a * (narinlik - 0.2) + narinlik * narinlik);
		return Math.Min(1, 1 / (fi + Math.Sqrt(fi * fi - narinlik * narinlik)));
	}
}
