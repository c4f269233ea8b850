using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Genel.Arayuz
{
	/// <summary>
	/// Reads and writes a settings file kept as "Key=Value" lines.
	/// </summary>
	public class Dosyalama
	{
		readonly List<string> Satir;

		public Dosyalama(List<string> Satir)
		{
			this.Satir = Satir;
		}

		/// <summary>
		/// An empty file to write to.
		/// </summary>
		public Dosyalama() : this(new List<string>())
		{
		}

		/// <summary>
		/// The lines read or written so far.
		/// </summary>
		public List<string> Satirlar => Satir;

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

		/// <summary>
		/// Lets the object write its own part: calls its SaveFile(Dosyalama).
		/// </summary>
		public void Set(object Nesne)
		{
			var m = Nesne?.GetType().GetMethod("SaveFile", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Dosyalama) }, null);
			m?.Invoke(Nesne, new object[] { this });
		}

		/// <summary>
		/// Writes "Key=Value", the value in the invariant culture.
		/// </summary>
		public void Add(string Key, object Value)
		{
			Satir.Add(Key + "=" + Yaz(Value));
		}

		/// <summary>
		/// Writes every field of the object (its own and its bases', public or not) that holds a
		/// number, bool, char, text, enum or an array of numbers, as "prefix+FieldName=Value".
		/// </summary>
		public void SaveFields(object Nesne, string Prefix)
		{
			foreach (var f in Alanlar(Nesne.GetType()))
				Add(Prefix + f.Name, f.GetValue(Nesne));
		}

		/// <summary>
		/// Reads back what SaveFields wrote; a field whose key is missing keeps its value.
		/// </summary>
		public void LoadFields(object Nesne, string Prefix)
		{
			foreach (var f in Alanlar(Nesne.GetType()))
				if (Fill(Prefix + f.Name, out string s))
					f.SetValue(Nesne, Oku(s, f.FieldType));
		}

		static IEnumerable<FieldInfo> Alanlar(Type t)
		{
			for (; t != null && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsNotSerialized && Basit(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType) && (!f.FieldType.IsArray || f.FieldType.GetElementType() != typeof(string)))
						yield return f;
		}

		static bool Basit(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);

		static string Yaz(object v)
		{
			if (v is Array a)
				return string.Join(";", a.Cast<object>().Select(Yaz));
			// "R" writes a float or double so that it reads back to the same value.
			if (v is float || v is double) return ((IFormattable)v).ToString("R", CultureInfo.InvariantCulture);
			return v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v?.ToString() ?? "";
		}

		static object Oku(string s, Type t)
		{
			if (t.IsArray)
			{
				var e = t.GetElementType();
				var parts = s.Length == 0 ? new string[0] : s.Split(';');
				var a = Array.CreateInstance(e, parts.Length);
				for (int i = 0; i < parts.Length; i++) a.SetValue(Oku(parts[i], e), i);
				return a;
			}
			if (t == typeof(string)) return s;
			if (t.IsEnum) return Enum.Parse(t, s);
			if (t == typeof(char)) return s.Length > 0 ? s[0] : '\0';
			return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}
	}
}
