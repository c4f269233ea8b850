using System;
using System.Globalization;

namespace Genel
{
	/// <summary>
	/// Tools for drawing on the plane.
	/// </summary>
	public static partial class Tools2D
	{
		/// <summary>
		/// Colours of the drawings; Opposite is drawn in the inverse of the background.
		/// </summary>
		public enum DrawinColors
		{
			Black, Red, Yellow, Green, Cyan, Blue, Magenta, White, Gray, Opposite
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
