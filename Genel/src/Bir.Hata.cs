using System;

namespace Genel
{
	public partial class Bir
	{
		/// <summary>
		/// An error of the program's own checks, with its message.
		/// </summary>
		public class Hata : Exception
		{
			public Hata(string Mesaj) : base(Mesaj)
			{
			}
		}
	}
}
