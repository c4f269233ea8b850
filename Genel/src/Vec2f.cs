/*
 * A two-component float vector for plane geometry. It can be built from numbers, arrays, a double
 * Vec2 or an angle, and offers length, normalisation, rotations, dot products, parts along a
 * direction given in degrees, and line intersection. Most operations return a new value.
 * Normalise, RotatePIb2, RotatePI, Rotate(Vec2f) and the two angle-only Rotate overloads change
 * the vector in place, and those two Rotate overloads also return the changed copy. Normalise,
 * NormalisedVal and Rotate treat any length up to 0.000001 as zero and give (0,0).
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Genel
{ 
#region <Vec2f> ********** Vec2f
[Serializable]
[StructLayout(LayoutKind.Sequential)]
public struct Vec2f
{
	/// <summary>
	/// These are public static fields that are not readonly, so an assignment to one is seen by
	/// every later user.
	/// </summary>
	public static Vec2f Vec0 = new Vec2f(0f, 0f), VecX = new Vec2f(1f, 0f), VecY = new Vec2f(0f, 1f); // ROT dünyasında ilk parametre X olsa da, math mantığı ile x ekseni olarak çizilir
	public float X, Y; // ROT dünyasında ilk parametre X olsa da, math mantığı ile x ekseni olarak çizilir
	public float x
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X; }
	}
	public float y
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Y; }
	}
	#region <Vec2f.Ctor>
	/// <summary>
	/// Double inputs are narrowed to float, so precision beyond about seven significant digits is
	/// lost.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(double x, double y) { X = (float)x; Y = (float)y; }
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(float x, float y) { X = x; Y = y; }

	/// <summary>
	/// Exactly two elements are accepted; a null or differently sized array throws before any
	/// component is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(float[] xy)
	{
		const int _2_In_Arr = 2;
		if (xy == null || xy.Length != _2_In_Arr) throw new Exception("Vec2f(float[] xy) Hatalı");
		X = xy[0];
		Y = xy[1];
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(double[] xy)
	{
		const int _2_In_Arr = 2;
		if (xy == null || xy.Length != _2_In_Arr) throw new Exception("Vec2f(double[] xy) Hatalı");
		X = (float)xy[0];
		Y = (float)xy[1];
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(Vec2 v) { X = (float)v.X; Y = (float)v.Y; }
	/// <summary>
	/// Builds the unit vector at the angle measured counterclockwise from +X. For example, PI/2
	/// gives about (0, 1), where X is a tiny rounding value rather than exact 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2f(double RotInRad)
	{ var ct = Math.Cos(RotInRad); var st = Math.Sin(RotInRad); X = (float)ct; Y = (float)st; }
	#endregion //Vec2f.Ctor
	#region <Vec2f.Indeksleme>
	/// <summary>0 = X Koordinat, 1 = Y Koordinat</summary>
	/// <param name="x0_y1">0 = X Koordinat, 1 = Y Koordinat, 2, 3, 4 vb sonsuz sayı = X Koordinat</param>
	public float this[int x0_y1]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { if (x0_y1 == 0) return X; else if (x0_y1 == 1) return Y; else return X; }
	}
	#endregion
	#region <Vec2f.Pkr>
/// <summary>
/// The squares are summed in float and only the square root is taken in double, so very large
/// components can overflow to infinity before widening.
/// </summary>
public double Length
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Math.Sqrt(X * X + Y * Y);
		}
	}
public double LengthSquare
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X * X + Y * Y; }
	}
	#endregion //MinMax
	#region <Vec2f.Methods>
	/// <summary>
	/// Works in place; a length of 0.000001 or less resets the vector to (0,0) instead of dividing
	/// by a near-zero number.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void Normalise()
	{
		var leng = Length;
		if (leng > 0.000001)
		{
			X = (float)(X / leng);
			Y = (float)(Y / leng);
		}
		else
		{
			X = 0;
			Y = 0;
		}
	}
	/// <summary>
	/// Returns the unit vector and passes the original length back through L, as a float. A
	/// near-zero vector gives (0,0) with L = 0, which is how Rotate keeps a zero vector at zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f NormalisedVal(out float L)
	{
		if (Length > 0.000001)
		{
			var newL = (float)Length;
			L = newL;
			Vec2f VN = new Vec2f(X / newL, Y / newL);
			return VN;
		}
		else
		{
			L = 0;
			Vec2f VN = new Vec2f(0, 0);
			return VN;
		}
	}
	/// <summary>
	/// Makes this a unit vector and gives it back.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Normalize()
	{
		// The struct is changed first, so the returned copy and the variable the call was made on
		// hold the same unit vector.
		Normalise();
		return this;
	}
	/// <summary>
	/// Direction angle in radians from the X axis, between -PI and PI.
	/// </summary>
public double Angle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Math.Atan2(Y, X); }
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public float Dot(Vec2f v)
	{
		// Delegates to the % operator, which holds the dot product formula.
		return this % v;
	}
	/// <summary>
	/// Gives the same result as NormalisedVal(out L), but keeps the length in double for the
	/// division.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f NormalisedVal()
	{
		var leng = Length;
		if (leng > 0.000001)
		{
			Vec2f VN = new Vec2f(X / leng, Y / leng);
			return VN;
		}
		else
		{
			Vec2f VN = new Vec2f(0, 0);
			return VN;
		}
	}

	/// <summary>
	/// Turns the vector by the angle, keeping its length, and gives it back: the direction is
	/// rebuilt from its angle plus the added angle and scaled by the length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Rotate(float AngleInRadian)
	{
		// Rebuilds the vector in polar form, using the Atan2 angle plus the turn and radius L.
		// Example: (0,2) turned by PI/2 has angle PI/2 and L = 2, so the new angle is PI and the
		// result is about (-2, 0). A zero vector has L = 0 and stays (0,0).
		var normThis = NormalisedVal(out float L);
		var Radian = Math.Atan2(normThis.Y, normThis.X);
		AngleInRadian += (float)Radian;
		double cs = Math.Cos(AngleInRadian);
		double sn = Math.Sin(AngleInRadian);
		this = new Vec2f(cs * L, sn * L);
		return this;
	}
	/// <summary>
	/// Does the same polar rebuild as the float overload, with a double angle.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Rotate(double AngleInRadian)
	{
		var normThis = NormalisedVal(out float L);
		var Radian = Math.Atan2(normThis.Y, normThis.X);
		AngleInRadian += (float)Radian;
		double cs = Math.Cos(AngleInRadian);
		double sn = Math.Sin(AngleInRadian);
		this = new Vec2f(cs * L, sn * L);
		return this;
	}
	/// <summary>
	/// The point turned about the centre by the angle.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Rotate(double AngleInRadian, Vec2 Merkez)
	{
		return Rotate(AngleInRadian, Merkez.X, Merkez.Y);
	}
	/// <summary>
	/// Applies the rotation matrix to the offset from the centre, then adds the centre back; this
	/// vector is not changed. Example: (2,1) turned by PI/2 about (1,1) has offset (1,0), which
	/// becomes (0,1), giving (1,2).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Rotate(double AngleInRadian, double MerkezX, double MerkezY)
	{
		double cs = Math.Cos(AngleInRadian), sn = Math.Sin(AngleInRadian);
		double dx = X - MerkezX, dy = Y - MerkezY;
		return new Vec2f(MerkezX + dx * cs - dy * sn, MerkezY + dx * sn + dy * cs);
	}
	/// <summary>
	/// The vector's length times the cosine of its angle from the direction AciDer (in degrees):
	/// its part along that direction. Sin gives its part square to it, counter-clockwise positive.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public double Cos(double AciDer)
	{
		// Degrees are converted to radians, and the result is the dot product with (cos a, sin a).
		// For example, (3,4) at 90 degrees gives 4.
		double a = AciDer * Math.PI / 180;
		return X * Math.Cos(a) + Y * Math.Sin(a);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public double Sin(double AciDer)
	{
		double a = AciDer * Math.PI / 180;
		// This is the 2D cross product of the unit direction with the vector: (3,4) gives 4 at 0
		// degrees and -3 at 90 degrees.
		return Y * Math.Cos(a) - X * Math.Sin(a);
	}
	/// <summary>
	/// The mean of the two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f Mean(Vec2f v)
	{
		return new Vec2f((X + v.X) / 2, (Y + v.Y) / 2);
	}

	/// <summary>
	/// Quarter turn counterclockwise in place: (x, y) becomes (-y, x), so (1,0) becomes (0,1). The
	/// old X is saved first because X is overwritten before Y is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void RotatePIb2()
	{
		var normThis = X;
		this.X = -this.Y;
		this.Y = normThis;
	}
	/// <summary>
	/// Returns the same quarter turn as RotatePIb2 without changing this vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec2f RotatedPIb2Val()
	{
		var newVu = new Vec2f(-this.Y, X);
		return newVu;
	}


	/// <summary>
	/// Half turn in place: both signs flip.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void RotatePI()
	{
		this.X = -this.X;
		this.Y = -this.Y;
	}

	/// <summary>
	/// Multiplies by (cos, sin) taken from NewX_NORMAL, like complex numbers, so (1,0) maps onto
	/// NewX_NORMAL itself. A direction whose length is not 1 also scales the result by that length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void Rotate(Vec2f NewX_NORMAL)
	{
		double ct = NewX_NORMAL.X, st = NewX_NORMAL.Y;
		var nx = X * ct - Y * st;
		var ny = X * st + Y * ct;
		X = (float)nx;
		Y = (float)ny;
	}
	#endregion
	#region <Vec2f.Create>
	/// <summary>
	/// Intersects the line through Point1 along Norm1 with the line through Point2 along Norm2 by
	/// solving for the step along Norm1 with 2D cross products. Example: Point1 (0,0), Norm1 (1,0),
	/// Point2 (2,-1), Norm2 (0,1) give cross1 = 2, cross2 = 1, a step of 2 and the point (2,0).
	/// Parallel directions make cross2 zero, and the division then gives infinity or NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f Kesisim(Vec2f Point1, Vec2f Norm1, Vec2f Point2, Vec2f Norm2)
	{
		Vec2f AK = Point2 - Point1;
		double cross1 = AK.X * Norm2.Y - AK.Y * Norm2.X;
		double cross2 = Norm1.X * Norm2.Y - Norm1.Y * Norm2.X;
		double LengthOfl2 = cross1 / cross2;
		Vec2f Apl2 = LengthOfl2 * Norm1;
		Vec2f kP = Point1 + Apl2;
		return kP;
	}
	/// <summary>
	/// Point2 den kesişim noktasına kadar olan mesafe
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static float KesisimUzakPoint2(Vec2f Point1, Vec2f Norm1, Vec2f Point2, Vec2f Norm2)
	{
		// Solves for the step s along Norm2, so the crossing is Point2 + s * Norm2; s is a
		// distance only when Norm2 has length 1. With the example inputs from Kesisim, cross1 = 1
		// and s = 1, which reaches (2,0).
		Vec2f AK = Point2 - Point1;
		double cross1 = AK.X * Norm1.Y - AK.Y * Norm1.X;
		double cross2 = Norm1.X * Norm2.Y - Norm1.Y * Norm2.X;
		double LengthOfl2 = cross1 / cross2;
		return (float)LengthOfl2;
	}

	#endregion
	#region <Vec2f.CompareMath>
	#region <kontrol>
	/// <summary>
	/// Compares components exactly with no tolerance; a NaN component makes a vector unequal even
	/// to itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator ==(Vec2f a, Vec2f b)
	{
		if (a.X != b.X || a.Y != b.Y) return false;
		return true;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator !=(Vec2f a, Vec2f b)
	{
		if (a.X != b.X || a.Y != b.Y) return true;
		return false;
	}
	#endregion //kontrol
	#region <Math>
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static float operator %(Vec2f Vec1, Vec2f Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator +(Vec2f a, Vec2f b)
	{
		Vec2f result = new Vec2f(a.X + b.X, a.Y + b.Y);
		return result;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator -(Vec2f a)
	{
		return new Vec2f(-a.X, -a.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator -(Vec2f a, Vec2f b)
	{
		return new Vec2f(a.X - b.X, a.Y - b.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator *(Vec2f vector, float scalar)
	{
		return new Vec2f(vector.X * scalar, vector.Y * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator *(float scalar, Vec2f vector)
	{
		return new Vec2f(vector.X * scalar, vector.Y * scalar);
	}
	/// <summary>
	/// The float-scalar overloads compute in float, while these double overloads compute in double
	/// and narrow back through the double constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator *(Vec2f vector, double scalar)
	{
		return new Vec2f(vector.X * scalar, vector.Y * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator *(double scalar, Vec2f vector)
	{
		return new Vec2f(vector.X * scalar, vector.Y * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator /(Vec2f vector, float scalar)
	{
		return new Vec2f(vector.X / scalar, vector.Y / scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec2f operator /(Vec2f vector, double scalar)
	{
		return new Vec2f(vector.X / scalar, vector.Y / scalar);
	}

	#endregion math
	#region <Formullar>
	/// <summary>
	/// Vector
	/// </summary>
	/// <returns>Radyan cinsinden (1,0) ile çakışık gelirse 0 aı verir</returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
public double AciBul()
	{
		// Finds the angle by quadrant, handling the axis cases before any division. Results run
		// from just above -PI/2 up to 3PI/2, unlike Angle's -PI..PI. Examples: (1,-1) gives -PI/4,
		// (-1,1) gives 3PI/4, (0,-1) gives 3PI/2, and (0,0) falls into the first case and gives 0.
		double A1;
		if (Y == 0)
			if (X >= 0)
				A1 = 0;
			else
				A1 = Math.PI;
		else if (X == 0)
			if (Y > 0)
				A1 = Math.PI / 2;
			else
				A1 = Math.PI * 1.5;
		else if (X > 0)
			A1 = Math.Atan(Y / X);
		else
			A1 = Math.PI + Math.Atan(Y / X);
		return A1;
	}
	#endregion forms
	#endregion
	#region <Vec2f.Conv>

	public string Xs
		{ [MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(X); } }
	public string Ys
		{ [MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(Y); } }

	[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
	{
		// Joins the two floats with '/', using their default ToString, which follows the current
		// culture's number format.
		return X + "/" + Y;
	}
	#endregion //Vec2f
}
#endregion //Vec2f
}
