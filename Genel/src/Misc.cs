using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Genel
{
	/// <summary>
	/// Helpers of the reports: numbers written for tables, colours and pictures.
	/// </summary>
	public static class Misc
	{
		/// <summary>
		/// Number format of the tables when no other is given.
		/// </summary>
		const string SayiBicim = "0.###";

		public static string ToString(IFormattable Deger)
		{
			return Deger.ToString(SayiBicim, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The value of a quantity for a table cell; its unit is written in the table's head, not
		/// in the cell.
		/// </summary>
		public static string ToString(IFormattable Deger, Bir.Buyuk Buy)
		{
			return ToString(Deger);
		}

		/// <summary>
		/// The value with the format the table keeps for plain numbers (Bir.Buyuk.X), or the
		/// default one.
		/// </summary>
		public static string ToString(IFormattable Deger, IDictionary<Bir.Buyuk, string> Bicimler)
		{
			return Deger.ToString(Bicimler != null && Bicimler.TryGetValue(Bir.Buyuk.X, out var f) ? f : SayiBicim, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The gray of the level: 0 black, 1 white; levels outside are held to those.
		/// </summary>
		public static Color ConvertToColor(float Seviye)
		{
			int g = (int)Math.Round(255 * Math.Max(0f, Math.Min(1f, Seviye)));
			return Color.FromArgb(g, g, g);
		}

		public static float Averag(float a, float b, float c)
		{
			return (a + b + c) / 3;
		}

		/// <summary>
		/// The opaque colour written as six hexadecimal digits RRGGBB at the start of the text,
		/// e.g. "FF8000^^^^^^" gives orange.
		/// </summary>
		public static Color GetColorFromHex6(string Hex)
		{
			int v = int.Parse(Hex.Substring(0, 6), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return Color.FromArgb(255, Color.FromArgb(v));
		}

		/// <summary>
		/// The part of the picture inside the box, with Offset white pixels around it.
		/// </summary>
		public static Bitmap TrimImage(Bitmap Bmp, Rectangle Kutu, int Offset)
		{
			Bitmap b = new Bitmap(Kutu.Width + 2 * Offset, Kutu.Height + 2 * Offset);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.White);
				g.DrawImage(Bmp, new Rectangle(Offset, Offset, Kutu.Width, Kutu.Height), Kutu, GraphicsUnit.Pixel);
			}
			return b;
		}

		/// <summary>
		/// One value of a report with its unit; a value that reads as a number is written with
		/// Ondalik decimals at most.
		/// </summary>
		public class RaporItem
		{
			public string Name;
			public int Sira;
			public int Ondalik;
			public string Value;
			public string Unit;

			public RaporItem(string Name, int Sira, int Ondalik)
			{
				this.Name = Name;
				this.Sira = Sira;
				this.Ondalik = Ondalik;
			}

			public string ValUnitStr
			{
				get
				{
					string v = Value;
					if (double.TryParse(Value, NumberStyles.Float, CultureInfo.CurrentCulture, out double d))
						v = Math.Round(d, Ondalik).ToString(CultureInfo.CurrentCulture);
					return string.IsNullOrEmpty(Unit) ? v : v + " " + Unit;
				}
			}
		}
	}
}
