using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Genel.Arayuz
{
	/// <summary>
	/// Reads a settings file kept as "Key=Value" lines.
	/// </summary>
	public class Dosyalama
	{
		readonly List<string> Satir;

		public Dosyalama(List<string> Satir)
		{
			this.Satir = Satir;
		}

		public static List<string> LoadStreamLines(Stream str)
		{
			var list = new List<string>();
			using (var sr = new StreamReader(str))
			{
				string l;
				while ((l = sr.ReadLine()) != null) list.Add(l);
			}
			return list;
		}

		/// <summary>
		/// The value after "Key=" on the first such line; false when there is none.
		/// </summary>
		public bool Fill(string Key, out string Value, string Default = "")
		{
			foreach (var l in Satir)
				if (l.StartsWith(Key + "="))
				{
					Value = l.Substring(Key.Length + 1);
					return true;
				}
			Value = Default;
			return false;
		}

		/// <summary>
		/// The whole number under the key; 0 when it is missing or no number.
		/// </summary>
		public int GetInt(string Key)
		{
			Fill(Key, out string s);
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
		}

		/// <summary>
		/// Lets the object read its own part: calls its LoadFile(Dosyalama).
		/// </summary>
		public void Get(object Nesne)
		{
			var m = Nesne?.GetType().GetMethod("LoadFile", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Dosyalama) }, null);
			m?.Invoke(Nesne, new object[] { this });
		}
	}
}
