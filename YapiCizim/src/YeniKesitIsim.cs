using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace YapiCizim
{
	internal class YeniKesitIsim
	{
		internal List<string> KesitHarf;
		/// <summary>
		/// This array must stay above KesitHarfSa. Static fields initialise in text order, so
		/// reading Length earlier would hit a null array.
		/// </summary>
		static string[] KesitHarfler = { "A","B","C",  "D","E","F",  "G","H","J",  "K","L","M",  "N","P","R",  "S","U","V",  "W","X","Y",  "Z", "AA", "BB"};
		/// <summary>
		/// This holds 24. The list skips I, O, Q and T and then continues with AA and BB.
		/// </summary>
		static int KesitHarfSa = KesitHarfler.Length;
		List<byte> KesitHarfAtaSayisal;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public YeniKesitIsim() { KesitHarf = new List<string>(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string KesitHarfYeni()
		{
			// The letters in turn; past the last, again from A with the round's number (A1, B1...).
			int n = KesitHarf.Count;
			KesitHarf.Add(KesitHarfler[n % KesitHarfSa] + (n < KesitHarfSa ? "" : (n / KesitHarfSa).ToString()));
			return KesitHarf[n];
		}
	}
}
