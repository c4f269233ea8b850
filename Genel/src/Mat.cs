using System;

namespace Genel
{
	/// <summary>
	/// Number functions under their short names.
	/// </summary>
	public static class Mat
	{
		public static double Abs(double x) => Math.Abs(x);

		/// <summary>
		/// Square root.
		/// </summary>
		public static double Sqr(double x) => Math.Sqrt(x);
	}
}
