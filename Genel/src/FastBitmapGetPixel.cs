using System;
using System.Drawing;

namespace Genel
{
	/// <summary>
	/// Pixel work on bitmaps used to join and trim report pictures. A pixel counts as white (blank)
	/// when it is fully transparent or when all three channels are 250 or more.
	/// </summary>
	public static class FastBitmapGetPixel
	{
		static bool Beyaz(Color c)
		{
			return c.A == 0 || c.R >= 250 && c.G >= 250 && c.B >= 250;
		}

		/// <summary>
		/// Mean brightness (0 dark to 1 light) of the rows Satir1 to Satir2, every Adim-th pixel
		/// of them.
		/// </summary>
		public static float Brightness(Bitmap Bmp, int Satir1, int Satir2, int Adim)
		{
			double t = 0;
			int n = 0;
			for (int y = Satir1; y <= Satir2; y += Adim)
				for (int x = 0; x < Bmp.Width; x += Adim)
				{
					t += Bmp.GetPixel(x, y).GetBrightness();
					n++;
				}
			return n == 0 ? 0 : (float)(t / n);
		}

		/// <summary>
		/// Copies the picture onto the target with its top-left corner at (X, Y), leaving out what
		/// falls outside; gives the number of pixels copied. Copies into one target are made one
		/// at a time.
		/// </summary>
		public static int DrawImage(Bitmap Hedef, Bitmap Resim, int X, int Y)
		{
			int n = 0;
			lock (Hedef)
				for (int y = 0; y < Resim.Height; y++)
					for (int x = 0; x < Resim.Width; x++)
					{
						int hx = X + x, hy = Y + y;
						if (hx < 0 || hy < 0 || hx >= Hedef.Width || hy >= Hedef.Height) continue;
						Color c;
						lock (Resim) c = Resim.GetPixel(x, y);
						Hedef.SetPixel(hx, hy, c);
						n++;
					}
			return n;
		}

		/// <summary>
		/// Fills the box from (X0, Y0) to (X1, Y1), both included, with the opaque colour; gives
		/// the number of pixels filled.
		/// </summary>
		public static int FillBoxC(Bitmap Bmp, int X0, int Y0, int X1, int Y1, byte R, byte G, byte B)
		{
			int n = 0;
			Color c = Color.FromArgb(R, G, B);
			lock (Bmp)
				for (int y = Math.Max(0, Y0); y <= Math.Min(Bmp.Height - 1, Y1); y++)
					for (int x = Math.Max(0, X0); x <= Math.Min(Bmp.Width - 1, X1); x++)
					{
						Bmp.SetPixel(x, y, c);
						n++;
					}
			return n;
		}

		static bool BeyazSatir(Bitmap Bmp, int y)
		{
			for (int x = 0; x < Bmp.Width; x++)
				if (!Beyaz(Bmp.GetPixel(x, y))) return false;
			return true;
		}

		/// <summary>
		/// Makes the white rows at the top fully white (opaque), so that they trim as blank, and
		/// gives the first row holding a pixel that is not white; -1 when there is none.
		/// </summary>
		public static int ClearTopRows(Bitmap Bmp)
		{
			for (int y = 0; y < Bmp.Height; y++)
			{
				if (!BeyazSatir(Bmp, y)) return y;
				for (int x = 0; x < Bmp.Width; x++) Bmp.SetPixel(x, y, Color.White);
			}
			return -1;
		}

		/// <summary>
		/// The box around the pixels that are white (Beyaz) or not white: Col is its first
		/// column, Row1 its first row and Row2 the row after its last. Null, with all three 0,
		/// when there is no such pixel.
		/// </summary>
		public static Rectangle? IsColor(Bitmap Bmp, bool Beyaz, out int Col, out int Row1, out int Row2)
		{
			int x0 = int.MaxValue, x1 = -1, y0 = int.MaxValue, y1 = -1;
			for (int y = 0; y < Bmp.Height; y++)
				for (int x = 0; x < Bmp.Width; x++)
					if (FastBitmapGetPixel.Beyaz(Bmp.GetPixel(x, y)) == Beyaz)
					{
						x0 = Math.Min(x0, x); x1 = Math.Max(x1, x);
						y0 = Math.Min(y0, y); y1 = Math.Max(y1, y);
					}
			if (x1 < 0)
			{
				Col = Row1 = Row2 = 0;
				return null;
			}
			Col = x0;
			Row1 = y0;
			Row2 = y1 + 1;
			return new Rectangle(x0, y0, x1 + 1 - x0, y1 + 1 - y0);
		}

		public static Rectangle? IsColor(Bitmap Bmp, bool Beyaz, out int Row1, out int Row2)
		{
			return IsColor(Bmp, Beyaz, out _, out Row1, out Row2);
		}
	}
}
