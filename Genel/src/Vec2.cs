using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Genel
{
#region <Vec2> ********** Vec2
/// <summary>
/// Two-component double vector for points and directions on the drawing plane; the == and !=
/// operators compare components exactly.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
public struct Vec2
{
	public static Vec2 Vec0 = new Vec2(0d, 0d), VecX = new Vec2(1d, 0d), VecY = new Vec2(0d, 1d);
	/// <summary>
	/// The same vectors under the names the drawing code uses: zero and NolVec2 are (0,0), ux and
	/// uy the unit axes, BirlerVec is (1,1).
	/// </summary>
	public static readonly Vec2 zero = Vec0, NolVec2 = Vec0, ux = VecX, uy = VecY, BirlerVec = new Vec2(1d, 1d);
	public double X, Y;
	public double x
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X; }
	}
	public double y
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Y; }
	}
	#region <Vec2.Ctor>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2(double x, double y) { X = x; Y = y; }

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2(double[] xy)
	{
		const int _2_In_Arr = 2;
		if (xy == null || xy.Length != _2_In_Arr) throw new Exception("Vec2(double[] xy) Hatalı");
		X = xy[0];
		Y = xy[1];
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2(Vec2f v) { X = v.X; Y = v.Y; }
	/// <summary>
	/// Builds the vector that goes from point 1 to point 2, that is second minus first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2(Vec2 v1, Vec2 v2) { X = v2.X - v1.X; Y = v2.Y - v1.Y; }
	/// <summary>
	/// Builds the unit direction for an angle: 0 gives (1,0) and pi/2 gives about (0,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2(double RotInRad)
	{ X = Math.Cos(RotInRad); Y = Math.Sin(RotInRad); }
	#endregion //Vec2.Ctor
	#region <Vec2.Indeksleme>
	/// <summary>0 = X Koordinat, 1 = Y Koordinat</summary>
	public double this[int x0_y1]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (x0_y1 == 0) return X; if (x0_y1 == 1) return Y;
			throw new IndexOutOfRangeException("Vec2 get İndex Hatası");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			if (x0_y1 == 0) X = value;
			else if (x0_y1 == 1) Y = value;
			else throw new IndexOutOfRangeException("Vec2 set İndex Hatası");
		}
	}
	#endregion
	#region <Vec2.Pkr>
	public float Xf
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return (float)X; }
	}
	public float Yf
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return (float)Y; }
	}
	public double Length
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Math.Sqrt(X * X + Y * Y); }
	}
	public double LengthSquare
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X * X + Y * Y; }
	}
	public double LenSqr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X * X + Y * Y; }
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double LengthSquared()
	{
		return X * X + Y * Y;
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
	/// Direction angle in degrees; with Pozitif it is given from 0 up to 360, else from -180 to 180.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double Deg360(bool Pozitif)
	{
		double d = Angle * 180 / Math.PI;
		if (Pozitif && d < 0) d += 360;
		return d;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ToVec2X()
	{
		return X;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ToVec2Y()
	{
		return Y;
	}
	#endregion
	#region <Vec2.Methods>
	/// <summary>
	/// Lengths at or below 1e-6 are treated as zero: the vector becomes (0,0) and L becomes 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Normalise(out double L)
	{
		var leng = Length;
		if (leng > 0.000001)
		{
			L = leng;
			X = X / leng;
			Y = Y / leng;
		}
		else
		{
			L = 0;
			X = 0;
			Y = 0;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Normalise()
	{
		Normalise(out _);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 NormalisedVal(out double L)
	{
		var leng = Length;
		if (leng > 0.000001)
		{
			L = leng;
			return new Vec2(X / leng, Y / leng);
		}
		else
		{
			L = 0;
			return new Vec2(0, 0);
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 NormalisedVal()
	{
		return NormalisedVal(out _);
	}
	/// <summary>
	/// The unit vector of this direction, (0,0) for a zero vector.
	/// </summary>
	public Vec2 Normalized
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return NormalisedVal(out _); }
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Norm()
	{
		return NormalisedVal(out _);
	}
	/// <summary>
	/// Makes this a unit vector and gives it back.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Normalize()
	{
		Normalise(out _);
		return this;
	}
	/// <summary>
	/// Turned 90 degrees clockwise: (1,0) gives (0,-1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Cw90()
	{
		return new Vec2(Y, -X);
	}
	/// <summary>
	/// Turned 90 degrees counter-clockwise: (1,0) gives (0,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Ccw90()
	{
		return new Vec2(-Y, X);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Vcw()
	{
		return Cw90();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Vccw()
	{
		return Ccw90();
	}
	public Vec2 R90DegVec
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Ccw90(); }
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Topla(Vec2 v)
	{
		return this + v;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 Topla(Vec2 a, Vec2 b)
	{
		return a + b;
	}
	/// <summary>
	/// This plus v scaled by Olcek.
	/// </summary>
	public Vec2 Topla(Vec2 v, double Olcek) => this + v * Olcek;
	/// <summary>
	/// The point v measured from this one (this plus v), and the point v turned a quarter to
	/// the right measured from this one.
	/// </summary>
	public Vec2 Top(Vec2 v) => this + v;
	public Vec2 Sag(Vec2 v) => this + v.Cw90();
	/// <summary>
	/// The vector scaled by s.
	/// </summary>
	public Vec2 Olcekle(double s) => this * s;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 Fark(Vec2 a, Vec2 b)
	{
		return a - b;
	}
	/// <summary>
	/// Distance to the point.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double Uzaklik(Vec2 p)
	{
		return (p - this).Length;
	}
	/// <summary>
	/// The part of this vector square to the direction d: this less its projection on d.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Dik(Vec2 d)
	{
		return this - d * (this % d / d.LengthSquare);
	}
	/// <summary>
	/// The part of this vector square to the direction of the angle.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Dik(double AciRad)
	{
		return Dik(new Vec2(AciRad));
	}
	/// <summary>
	/// The foot of the perpendicular dropped from P on the line through the origin along this
	/// vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 DiketAyak(Vec2 P)
	{
		return this * (P % this / LengthSquare);
	}
	/// <summary>
	/// Distance of this point from the line through A and B: how far the three are from lying
	/// on one line.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double YakinlikDogrusuzluk(Vec2 A, Vec2 B)
	{
		return Math.Abs((B - A) * (this - A)) / (B - A).Length;
	}
	/// <summary>
	/// True when P lies closer to this point than Tol.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool KycUzk(ref Vec2 P, ref double Tol)
	{
		return (P - this).LengthSquare < Tol * Tol;
	}
	/// <summary>
	/// This vector turned a right angle about the Z axis (Z cross this): (1,0) gives (0,1).
	/// </summary>
	public Vec2 ZYon
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Ccw90(); }
	}
	/// <summary>
	/// This vector in the axes of the outline's first edge: along that edge, and square to it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Aci(Vec2[] Cevre)
	{
		Vec2 u = (Cevre[1] - Cevre[0]).Normalized;
		return new Vec2(this % u, u * this);
	}
	/// <summary>
	/// Direction angle in radians, from the X axis, of the way from this point to P.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double Aci(Vec2 P)
	{
		return (P - this).Angle;
	}
	/// <summary>
	/// The direction angle brought into -PI/2 to PI/2 by a half turn, so that a text along it
	/// reads from left to right.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ToAnglePi_2()
	{
		double a = Angle;
		if (a > Math.PI / 2) a -= Math.PI;
		else if (a <= -Math.PI / 2) a += Math.PI;
		return a;
	}
	/// <summary>
	/// The corners of the box of this size (width X, height Y) set at the base point and turned
	/// about it by the angle: base, along the width, the far corner, along the height.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2[] TransformSelf(Vec2 Baz, double AciRad)
	{
		Vec2[] k = { Vec0, new Vec2(X, 0), this, new Vec2(0, Y) };
		for (int i = 0; i < k.Length; i++) k[i] = Baz + k[i].RotatedVal(AciRad);
		return k;
	}
	/// <summary>
	/// Points along this vector at the steps Bas/Bolum, (Bas+1)/Bolum ... up to its tip: (1, 4)
	/// gives its quarter, half, three quarters and the tip.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2[] VectorOf(int Bas, double Bolum)
	{
		var l = new System.Collections.Generic.List<Vec2>();
		for (int k = Bas; k <= Bolum; k++) l.Add(this * (k / Bolum));
		return l.ToArray();
	}
	/// <summary>
	/// The point moved by the step from Kaynak to Hedef.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 Translate(Vec2 Kaynak, Vec2 Hedef)
	{
		return this + (Hedef - Kaynak);
	}
	/// <summary>
	/// The point alone as a sequence of T.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public System.Collections.Generic.IEnumerable<T> AsEnumerable<T>()
	{
		return new[] { (T)(object)this };
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public System.Collections.Generic.IEnumerable<T> ConvertToBaseType<T>()
	{
		return AsEnumerable<T>();
	}
	/// <summary>
	/// The four corners of the box around the points, counter-clockwise from the smallest X and Y.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2[] EntireBoundary(Vec2[] P)
	{
		double mnx = double.MaxValue, mny = double.MaxValue, mxx = double.MinValue, mxy = double.MinValue;
		foreach (var k in P)
		{
			mnx = Math.Min(mnx, k.X); mny = Math.Min(mny, k.Y);
			mxx = Math.Max(mxx, k.X); mxy = Math.Max(mxy, k.Y);
		}
		return new[] { new Vec2(mnx, mny), new Vec2(mxx, mny), new Vec2(mxx, mxy), new Vec2(mnx, mxy) };
	}
	/// <summary>
	/// Which part of a move is to be carried along a text at the angle: 0 when the angle lies on
	/// an axis (the move needs no change), 1 when the move runs mostly along Y (bit 0 set), 2 when
	/// mostly along X.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static byte TekProjeBulucu0(double AciRad, Vec2 Hareket)
	{
		double c = Math.Abs(Math.Cos(AciRad)), s = Math.Abs(Math.Sin(AciRad));
		if (c < 1e-9 || s < 1e-9) return 0;
		return (byte)(Math.Abs(Hareket.Y) > Math.Abs(Hareket.X) ? 1 : 2);
	}
	/// <summary>
	/// The point moved by dx and dy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 ofs(Vec2 p, double dx, double dy)
	{
		return new Vec2(p.X + dx, p.Y + dy);
	}
	/// <summary>
	/// True when the point lies inside or on the box spanned by the given corner points.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool IsInside(Vec2 p, Vec2[] Kutu)
	{
		if (Kutu == null || Kutu.Length == 0) return false;
		double mnx = double.MaxValue, mny = double.MaxValue, mxx = double.MinValue, mxy = double.MinValue;
		foreach (var k in Kutu)
		{
			mnx = Math.Min(mnx, k.X); mny = Math.Min(mny, k.Y);
			mxx = Math.Max(mxx, k.X); mxy = Math.Max(mxy, k.Y);
		}
		return p.X >= mnx && p.X <= mxx && p.Y >= mny && p.Y <= mxy;
	}

	/// <summary>
	/// Rotates counter-clockwise about the origin by the angle, keeping the length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Rotate(double AngleInRadian)
	{
		double cs = Math.Cos(AngleInRadian);
		double sn = Math.Sin(AngleInRadian);
		this = new Vec2(X * cs - Y * sn, X * sn + Y * cs);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 RotatedVal(double AngleInRadian)
	{
		var v = this;
		v.Rotate(AngleInRadian);
		return v;
	}
	/// <summary>
	/// Treats the argument as (cos, sin) of the angle and rotates by that angle while keeping the
	/// length; the argument has to be unit length or the result is scaled.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Rotate(Vec2 NewX_NORMAL)
	{
		double ct = NewX_NORMAL.X, st = NewX_NORMAL.Y;
		this = new Vec2(X * ct - Y * st, X * st + Y * ct);
	}
	/// <summary>
	/// Rotates 90 degrees counter-clockwise: (1,0) becomes (0,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RotatePIb2()
	{
		var normThis = X;
		this.X = -this.Y;
		this.Y = normThis;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 RotatedPIb2Val()
	{
		return new Vec2(-this.Y, X);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RotatePI()
	{
		this.X = -this.X;
		this.Y = -this.Y;
	}
	/// <summary>
	/// The point moved by a GDI+ matrix: (M11*X + M21*Y + dX, M12*X + M22*Y + dY).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 TMatrix(System.Drawing.Drawing2D.Matrix mat)
	{
		float[] m = mat.Elements;
		return new Vec2(m[0] * X + m[2] * Y + m[4], m[1] * X + m[3] * Y + m[5]);
	}
	#endregion
	#region <Vec2.Create>
	/// <summary>
	/// Intersects the lines Point1 + t*Norm1 and Point2 + s*Norm2, where t is cross(P2-P1, N2) /
	/// cross(N1, N2). Parallel directions make the denominator 0, which gives infinity or NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 Kesisim(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2)
	{
		return Point1 + KesisimUzakPoint2(Point1, Norm1, Point2, Norm2) * Norm1;
	}
	/// <summary>
	/// Point1 den kesişim noktasına kadar olan Norm1 katsayısı
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double KesisimUzakPoint2(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2)
	{
		Vec2 AK = Point2 - Point1;
		double cross1 = AK.X * Norm2.Y - AK.Y * Norm2.X;
		double cross2 = Norm1.X * Norm2.Y - Norm1.Y * Norm2.X;
		return cross1 / cross2;
	}
	#endregion
	#region <Vec2.CompareMath>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool operator ==(Vec2 a, Vec2 b)
	{
		if (a.X != b.X || a.Y != b.Y) return false;
		return true;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool operator !=(Vec2 a, Vec2 b)
	{
		if (a.X != b.X || a.Y != b.Y) return true;
		return false;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool Equals(object obj)
	{
		return obj is Vec2 v && v == this;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int GetHashCode()
	{
		return X.GetHashCode() ^ (Y.GetHashCode() * 397);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool NearlyEq(Vec2 Compare, double Error2)
	{
		return (Compare - this).LengthSquare < Error2;
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double operator %(Vec2 Vec1, Vec2 Vec2)
	{
		return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y;
	}
	/// <summary>
	/// Vektörel çarpımın Z bileşeni: a.X*b.Y - a.Y*b.X
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double operator *(Vec2 a, Vec2 b)
	{
		return a.X * b.Y - a.Y * b.X;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double DotPr(Vec2 Vec1, Vec2 Vec2)
	{
		return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double CrsPro(Vec2 Vec1, Vec2 Vec2)
	{
		return Vec1.X * Vec2.Y - Vec1.Y * Vec2.X;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator +(Vec2 a, Vec2 b)
	{
		return new Vec2(a.X + b.X, a.Y + b.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator -(Vec2 a)
	{
		return new Vec2(-a.X, -a.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator -(Vec2 a, Vec2 b)
	{
		return new Vec2(a.X - b.X, a.Y - b.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator *(Vec2 vector, double scalar)
	{
		return new Vec2(vector.X * scalar, vector.Y * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator *(double scalar, Vec2 vector)
	{
		return new Vec2(vector.X * scalar, vector.Y * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator /(Vec2 vector, double scalar)
	{
		return new Vec2(vector.X / scalar, vector.Y / scalar);
	}
	/// <summary>
	/// Adds the number to both components.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec2 operator +(Vec2 a, double d)
	{
		return new Vec2(a.X + d, a.Y + d);
	}
	/// <summary>
	/// The vector with both components equal to the number.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static explicit operator Vec2(double d)
	{
		return new Vec2(d, d);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static explicit operator Vec2(System.Drawing.Size s)
	{
		return new Vec2(s.Width, s.Height);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static implicit operator Vec2(Vec2f v)
	{
		return new Vec2(v.X, v.Y);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static explicit operator Vec2f(Vec2 v)
	{
		return new Vec2f(v);
	}
	#endregion
	#region <Formullar>
	/// <summary>
	/// Radyan cinsinden (1,0) ile çakışık gelirse 0 açı verir
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double AciBul()
	{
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
	#endregion
	#region <Vec2.Conv>
	public string Xs
	{ [MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(X); } }
	public string Ys
	{ [MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(Y); } }

	public System.Drawing.PointF ToPointF
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return new System.Drawing.PointF((float)X, (float)Y); }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		return _str.MakeObjStrNear0(X) + ", " + _str.MakeObjStrNear0(Y);
	}
	#endregion //Vec2
}
#endregion //Vec2
}
