namespace Genel
{
	/// <summary>
	/// Collects messages about values the program had to assume.
	/// </summary>
	public static class MaxHata
	{
		public static readonly System.Collections.Generic.List<string> Mesajlar = new System.Collections.Generic.List<string>();

		public static void SrvColAdd(string Mesaj)
		{
			lock (Mesajlar) Mesajlar.Add(Mesaj);
		}
	}
}
