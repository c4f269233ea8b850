using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Genel
{
	/// <summary>
	/// Tools for drawing on the plane.
	/// </summary>
	public static partial class Tools2D
	{
		/// <summary>
		/// A colour of the drawings: Index is its number in the palette Colors, the number layers
		/// and entities keep (0 black, 1 red, 2 yellow, 3 green, 4 cyan, 5 blue, 6 magenta, 7 white,
		/// 8 and 9 grays, then 24 hues in five shades, full and pale, and six grays up to white).
		/// A one-byte colour (@byte) turns into one whose Index is that byte.
		/// </summary>
		[Serializable]
		public class DrawinColors
		{
			/// <summary>
			/// One-byte colour, two bits per channel AARRGGBB (the BittenBit masks); Reset is the
			/// colour drawn against the page, opaque black.
			/// </summary>
			public enum @byte : byte { Reset = DefaultOppositeYer }

			/// <summary>
			/// Opposite is drawn in the inverse of the background: it is no colour of the palette,
			/// and null stands for it.
			/// </summary>
			public const DrawinColors Opposite = null;

			public readonly int Index;
			public readonly Color Color;

			DrawinColors(int Index, Color Color)
			{
				this.Index = Index;
				this.Color = Color;
			}

			public static readonly DrawinColors[] Colors = Palet();

			static DrawinColors[] Palet()
			{
				var p = new DrawinColors[256];
				Color[] ilk = { Color.FromArgb(0, 0, 0), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192) };
				double[] parlak = { 1, 0.8, 0.6, 0.45, 0.3 };
				for (int i = 0; i < 256; i++)
				{
					Color c;
					if (i < 10) c = ilk[i];
					else if (i >= 250) { int g = 51 + (i - 250) * 204 / 5; c = Color.FromArgb(g, g, g); }
					else
					{
						// Hue steps of 15 degrees from red; even numbers are full colours, odd ones pale.
						double h = (i / 10 - 1) * 15 / 60.0, v = parlak[i % 10 / 2], s = i % 2 == 0 ? 1 : 0.5;
						int k = (int)h;
						double f = h - k;
						double a = v * (1 - s), b = v * (1 - s * f), d = v * (1 - s * (1 - f));
						double[][] rgb = { new[] { v, d, a }, new[] { b, v, a }, new[] { a, v, d }, new[] { a, b, v }, new[] { d, a, v }, new[] { v, a, b } };
						var q = rgb[k % 6];
						c = Color.FromArgb((int)Math.Round(q[0] * 255), (int)Math.Round(q[1] * 255), (int)Math.Round(q[2] * 255));
					}
					p[i] = new DrawinColors(i, c);
				}
				return p;
			}

			/// <summary>
			/// Named colours: Set64 holds the 64 colours of two bits a channel (those of @byte,
			/// opaque), Set216 the 216 of six levels a channel; both are named like "R1G0B3" by
			/// their levels, red first, and indexed red-major. An unknown name gives Color.Empty.
			/// </summary>
			public class ColorSet
			{
				public readonly List<string> Names = new List<string>();
				readonly List<Color> Renkler = new List<Color>();

				internal ColorSet(int Seviye)
				{
					for (int r = 0; r < Seviye; r++)
						for (int g = 0; g < Seviye; g++)
							for (int b = 0; b < Seviye; b++)
							{
								Names.Add("R" + r + "G" + g + "B" + b);
								Renkler.Add(Color.FromArgb(r * 255 / (Seviye - 1), g * 255 / (Seviye - 1), b * 255 / (Seviye - 1)));
							}
				}

				public Color this[int i] => Renkler[i];

				public Color this[string Isim]
				{
					get
					{
						int i = Names.IndexOf(Isim);
						return i < 0 ? Color.Empty : Renkler[i];
					}
				}
			}

			public static readonly ColorSet Set64 = new ColorSet(4), Set216 = new ColorSet(6);

			/// <summary>
			/// Every named colour: those of Set64, in its order.
			/// </summary>
			public static ColorSet All => Set64;

			public static implicit operator DrawinColors(@byte Renk)
			{
				return new DrawinColors((byte)Renk, Renk.ToColor());
			}

			public static explicit operator byte(DrawinColors Renk)
			{
				return (byte)Renk.Index;
			}

			public static explicit operator int(DrawinColors Renk)
			{
				return Renk.Index;
			}
		}

		/// <summary>
		/// The colour of a one-byte colour: each two-bit channel 0 to 3 gives 0, 85, 170 or 255.
		/// </summary>
		public static Color ToColor(this DrawinColors.@byte Renk)
		{
			int b = (byte)Renk;
			return Color.FromArgb((b >> 6 & 3) * 85, (b >> 4 & 3) * 85, (b >> 2 & 3) * 85, (b & 3) * 85);
		}

		/// <summary>
		/// Pens and brushes of the drawing colours.
		/// </summary>
		public static class DrawingPenBrush
		{
			public static System.Drawing.Pen Pen(DrawinColors Renk, int Kalinlik)
			{
				return new System.Drawing.Pen(Renk.Color, Kalinlik);
			}

			public static System.Drawing.Brush Brush(DrawinColors Renk)
			{
				return new SolidBrush(Renk.Color);
			}
		}

		/// <summary>
		/// A one-byte colour keeps two bits per channel, AARRGGBB; each mask picks one channel.
		/// </summary>
		public const byte AlphaBittenBit = 0xC0, RedBittenBit = 0x30, GreenBittenBit = 0x0C, BlueBittenBit = 0x03;

		/// <summary>
		/// One-byte colour drawn against the page: opaque black.
		/// </summary>
		public const byte DefaultOppositeYer = AlphaBittenBit;

		/// <summary>
		/// Heading font sizes as multiples of the text font size.
		/// </summary>
		public const float FontScaleBaslik1Def = 1.5f, FontScaleBaslik2Def = 1.25f;

		/// <summary>
		/// Twice the signed area of the triangle a, b, c: positive when they turn
		/// counter-clockwise; divided by |b - a| it is c's distance from the line a-b.
		/// </summary>
		public static double AreaSin(Vec2 a, Vec2 b, Vec2 c)
		{
			return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
		}

		/// <summary>
		/// Distance of P from the line through A and B; T takes P's place along the line (0 at A,
		/// 1 at B) and Uzak2 the square of the distance.
		/// </summary>
		public static double perp(ref double T, ref double Uzak2, Vec2 P, Vec2 A, Vec2 B)
		{
			Vec2 ab = B - A;
			T = (P - A) % ab / ab.LengthSquare;
			Uzak2 = (A + ab * T - P).LengthSquare;
			return Math.Sqrt(Uzak2);
		}

		/// <summary>
		/// Intersection point of the line through a0, a1 with the line through b0, b1; parallel
		/// lines give infinite or NaN components.
		/// </summary>
		public static Vec2 CizgiIntr(Vec2 a0, Vec2 a1, Vec2 b0, Vec2 b1)
		{
			return Vec2.Kesisim(a0, a1 - a0, b0, b1 - b0);
		}

		public static class ShapeLib
		{
			/// <summary>
			/// The n corners of a unit circle's inscribed polygon, the first at (1,0),
			/// counter-clockwise.
			/// </summary>
			public static Vec2[] Circle(int n)
			{
				var p = new Vec2[n];
				for (int i = 0; i < n; i++) p[i] = new Vec2(2 * Math.PI * i / n);
				return p;
			}
		}

		public static class StringExts
		{
			/// <summary>
			/// The number written with the format, e.g. 7 with "00" gives "07".
			/// </summary>
			public static string ToString(int Sayi, string Format)
			{
				return Sayi.ToString(Format, CultureInfo.InvariantCulture);
			}
		}
	}
}
