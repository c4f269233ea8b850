using System;
using System.Diagnostics;
using System.Globalization;

namespace Genel
{
	/// <summary>
	/// Number and text conversions shared by the vector types: numbers are written and read with
	/// the invariant culture, so a saved value reads back the same on any machine.
	/// </summary>
	internal static class _str
	{
		/// <summary>
		/// Values closer to zero than this are written as 0 by MakeObjStrNear0.
		/// </summary>
		internal const double Near0 = 1e-10;

		internal static string MakeObjStr(double val)
		{
			return val.ToString("R", CultureInfo.InvariantCulture);
		}
		internal static string MakeObjStr(float val)
		{
			return val.ToString("R", CultureInfo.InvariantCulture);
		}
		internal static string MakeObjStrNear0(double val)
		{
			return MakeObjStr(Math.Abs(val) < Near0 ? 0d : val);
		}
		/// <summary>
		/// Writes a number the way BosSayiyaCevir(string) reads it back.
		/// </summary>
		internal static string BosSayiyaCevir(double val)
		{
			return MakeObjStr(val);
		}
		/// <summary>
		/// Empty text is 0; a comma is read as the decimal point; text that is no number gives NaN,
		/// which _errNum.Check_Err_Double reports.
		/// </summary>
		internal static double BosSayiyaCevir(string val)
		{
			if (string.IsNullOrWhiteSpace(val)) return 0;
			if (double.TryParse(val.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
			return double.NaN;
		}
		internal static int IndexId(string text, string find)
		{
			return text.IndexOf(find, StringComparison.Ordinal);
		}
	}

	internal static class _errNum
	{
		/// <summary>
		/// True for the NaN that BosSayiyaCevir gives for text that is no number.
		/// </summary>
		internal static bool Check_Err_Double(double val)
		{
			return double.IsNaN(val);
		}
	}

	internal static class _errOper
	{
		/// <summary>
		/// Reports an index outside the range that starts at LowerBound; the caller throws after.
		/// </summary>
		internal static void IndexOutOfBounds(int LowerBound, int Index)
		{
			Trace.WriteLine("İndex sınır dışı: " + Index + " (alt sınır " + LowerBound + ")");
		}
	}

	public class EArgumentException : ArgumentException
	{
		public EArgumentException(string message, string paramName) : base(message, paramName)
		{
		}
	}
}
