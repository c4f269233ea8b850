/*
 * Computes one coefficient for a bolt pattern from its distinct nonzero positions, its row and
 * column counts, an eccentricity and a rotation, using sums of sine and cosine magnitudes over
 * equal angle steps of 2π divided by the column and row counts.
 */
namespace Designer.Steel.Connections.Bolts;

using ZENTEZO.Graphics;

using System;
using System.Runtime.CompilerServices;

public partial class RotationCenter_IC
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double BoltCoefficient(Vector2d[] BoltLoc, int boltrow, int boltcolumn, double Eccentricity, double Rot = 0)
	{
		int NoOfRow = boltrow;
		int NoOfCol = boltcolumn;
		double[] Q = [0, 0, 0, 0];
		Vector2d[] xy = new Vector2d[1000];
		var j=0;
		double avgX = 0, avgY = 0;
		// Positions that are NaN, zero or already seen are skipped; xy holds at most 1000 distinct
		// ones, and n below counts them.
		for (var i = 0; i < BoltLoc.Length; i++)
		{
			if (!BoltLoc[i].IsNaN() && !BoltLoc[i].IsZero())
			{
				if (!array_includes(xy, BoltLoc[i]))
				{
					xy[j] = BoltLoc[i];
					j++;
					avgX += BoltLoc[i].X;
					avgY += BoltLoc[i].Y;
				}
			}
		}
		// The coordinate sums are divided by the column and row counts, not by n; a zero count
		// gives an infinite or NaN average.
		avgX /= NoOfCol;
		avgY /= NoOfRow;
		// Example: 4 columns give ux = π/2, and the loop below adds |sin| 0, 1, 0, 1 and |cos| 1,
		// 0, 1, 0, so both sums are 2 up to rounding.
		var ux = 2 * Math.PI / (double)NoOfCol;
		var uy = 2 * Math.PI / (double)NoOfRow;
		double sumSinUX = 0, sumSinUY = 0, sumCosUX = 0, sumCosUY = 0;
		for (var i = 0; i < NoOfCol; i++)
		{
			sumSinUX += Math.Abs(Math.Sin(ux * i));
			sumCosUX += Math.Abs(Math.Cos(ux * i));
		}
		for (var i = 0; i < NoOfRow; i++)
		{
			sumSinUY += Math.Abs(Math.Sin(uy * i));
			sumCosUY += Math.Abs(Math.Cos(uy * i));
		}
		var sumSinCosUX = sumSinUX * sumCosUX;
		var sumSinCosUY = sumSinUY * sumCosUY;
		// With the default Rot = 0, ex = 1 and ey = 0.
		var ex = 1 - Math.Sin(Rot);
		var ey = 1 - Math.Cos(Rot);
		var sumx = 0.0;
		var sumy = 0.0;
		var n = j;
		for (j = 0; j < n; j++)
		{
			for (var i = 0; i < Q.Length; i++)
			{
				if (i == 0)
				{
					Q[0] = ex + Math.Abs(Math.Sin((int)(NoOfCol / 2) * ux)) + sumSinCosUX;
				}
				if (i == 1)
				{
					Q[1] = ex + Eccentricity / avgX * Math.Abs(2 * Math.Cos(NoOfCol / 2.0 * ux) * Math.Cos(ux / 2));
				}
				if (i == 2)
				{
					Q[2] = ey + Math.Cos(NoOfRow / 2.0 * uy) * Math.Abs(Math.Sin(uy / 2)) + sumSinCosUY;
				}
				if (i == 3)
				{
					Q[3] = ey + Eccentricity / avgY * Math.Abs(2 * Math.Cos(NoOfRow / 2.0 * uy) * Math.Sin(uy / 2));
				}
			}
			var bolety = xy[j];
			// Math.Pow(-1, NoOfCol / 2) uses integer division: 3 columns give 3 / 2 = 1 and a
			// factor of -1, while 4 columns give 2 and a factor of +1.
			var xm = bolety.X / avgX - Math.Sin(Rot) * Math.Pow(-1, NoOfCol / 2);
			var ym = bolety.Y / avgY - Math.Cos(Rot) * Math.Pow(-1, NoOfRow / 2);
			var tx = Math.Sin((xm + 1) * ux / 2.0 + Rot);
			var ty = Math.Sin((ym + 1) * uy / 2.0 + Rot);
			double Resul = 0;
			Resul = (4 * NoOfCol * NoOfCol * NoOfCol * tx * tx * Q[0]) + (32 * Q[2] * NoOfCol * NoOfRow * tx * ty) + (4 * NoOfRow * NoOfRow * NoOfRow * ty * ty * Q[2]);
			sumx += 4 * NoOfCol * NoOfCol * NoOfCol * tx * tx * Q[0] / Resul;
			sumy += 4 * NoOfRow * NoOfRow * NoOfRow * ty * ty * Q[2] / Resul;
		}
		return Math.Sqrt(sumx * sumx + sumy * sumy) / Math.Sqrt(2) + Math.Sqrt((1 - sumx / n) * (1 - sumx / n) + (1 - sumy / n) * (1 - sumy / n)) / Math.Sqrt((2 - 1.41 * 1.41) + (1 - 1.41 * 1.41)) - 1;
	}

	/// <summary>
	/// Whether the array holds the position already.
	/// </summary>
	private static bool array_includes(Vector2d[] array, Vector2d item) => Array.IndexOf(array, item) >= 0;
}
