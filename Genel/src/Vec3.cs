/*
 * A double-precision 3D vector used for points and directions. It converts to and from Vec2,
 * Vec3f, Vec4 and PointF, and parses from strings and a TextBox. It offers length, normalisation,
 * axis rotation, dot and cross products, projection onto a line or plane, interpolation and
 * Catmull-Rom spline sampling. Among the methods, only the Normalise overloads and the indexer
 * setter change a vector in place; everything else returns new vectors. The * operator between two
 * vectors is the cross product and % is the dot product, and CrsPro, Cross and DotPr repeat them
 * as named methods. Depending on the method, failures show up as VecNone, an exception, or NaN
 * from a division by zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace Genel
{
#region <Vec3> ***************** Vec3
[Serializable]
[StructLayout(LayoutKind.Sequential)]
public struct Vec3
{
	/// <summary>
	/// These are public static fields that are not readonly. Sifir copies Vec0's value during type
	/// initialisation, so it keeps (0,0,0) even if Vec0 is reassigned later.
	/// </summary>
	public static Vec3 VecX = new Vec3(1d, 0d, 0d), VecY = new Vec3(0d, 1d, 0d), VecZ = new Vec3(0d, 0d, 1d), Vec0 = new Vec3(0d, 0d, 0d);
	/// <summary>
	/// A marker with every component at double.MaxValue. Izdusum(Point, Plane) returns it when the
	/// plane is unusable; test for it with ==.
	/// </summary>
	public static Vec3 VecNone = new Vec3(double.MaxValue, double.MaxValue, double.MaxValue);
	/// <summary>
	/// A new zero vector.
	/// </summary>
	public static Vec3 New => new Vec3(0d, 0d, 0d);
	/// <summary>
	/// The plane point at height 0, and the point's plane part.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static explicit operator Vec3(Vec2 v)
	{
		return new Vec3(v.X, v.Y, 0d);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static explicit operator Vec2(Vec3 v)
	{
		return new Vec2(v.X, v.Y);
	}
	/// <summary>
	/// (0,0,0) under the name the solver uses.
	/// </summary>
	public static readonly Vec3 Sifir = Vec0;
	public double X, Y, Z;
	public double x
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return X; }
	}
	public double y
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return Y; }
	}
	public double z
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return Z; }
	}
	public static int LastError = 0;
	/// <summary>
	/// Narrows to float; a value beyond float range becomes infinity, which CallGLVertF then
	/// rejects.
	/// </summary>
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
	public float Zf
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return (float)Z; }
	}

	public string Xs
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(X); }
	}
	public string Ys
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(Y); }
	}
	public string Zs
	{
		[MethodImpl(MethodImplOptions.NoInlining)] get { return _str.MakeObjStr(Z); }
	}

	public string Xfs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr((float)X); }
	}
	public string Yfs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr((float)Y); }
	}
	public string Zfs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr((float)Z); }
	}
	#region <Vec.Ctor>
	/// <summary>
	/// Requires exactly three elements and throws EArgumentException otherwise, before any field is
	/// written.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(double[] Arr)
	{
		const int _len3_MemberCount = 3;
		if (Arr == null || Arr.Length != _len3_MemberCount)
			throw new EArgumentException("Dizi (3) keyde olmalı", nameof(Arr));
		X = Arr[0];
		Y = Arr[1];
		Z = Arr[2];
	}

	/// <summary>
	/// Converts each string independently through _str.BosSayiyaCevir. Unlike Vec3(string), it
	/// applies no check to the converted values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(string x, string y, string z)
	{ X = _str.BosSayiyaCevir(x); Y = _str.BosSayiyaCevir(y); Z = _str.BosSayiyaCevir(z); }
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(double x, double y, double z)
	{ X = x; Y = y; Z = z; }
	/// <summary>
	/// Gives the difference vector from point 1 to point 2, not a point. For example, (1,1,1) and
	/// (4,5,1) give (3,4,0).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(double x1, double y1, double z1, double x2, double y2, double z2)
	{ X = x2 - x1; Y = y2 - y1; Z = z2 - z1; }
	/// <summary>
	/// Same difference rule: the result is v2 - v1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(Vec3 v1, Vec3 v2)
	{ X = v2.X - v1.X; Y = v2.Y - v1.Y; Z = v2.Z - v1.Z; }
	/// <summary>
	/// Splits the text on '/' or space and reads the first three parts; a null box or fewer than
	/// three parts leaves (0,0,0). Consecutive separators produce empty parts that still count, so
	/// later numbers shift into the next component.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(TextBox tbx)
	{
		if (tbx == null) return;
		string[] ss = tbx.Text.Split(new char[] { '/', ' ' });
		if (ss.Length < 3) return;
		this = new Vec3(ss[0], ss[1], ss[2]);
	}
	/// <summary>
	/// Ayracı muhakkak boşluk veya / olmalı, x, y, z array kadar girilir
	/// </summary>
	/// <param name="Tanim"></param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(string Tanim)
	{
		// Uses one separator: '/' when IndexId finds it in the trimmed text, otherwise a single
		// space. Exactly three parts are needed, so '1/2/3' and '1 2 3' parse, while '1,2,3' or a
		// doubled space leaves (0,0,0). Each part is checked in order with
		// _errNum.Check_Err_Double. The first failing part stops parsing, keeping the components
		// already read and leaving the rest at zero.
		const int _rans_3_Dimension = 3;
		if (Tanim == null) return;
		string Kisa = Tanim.Trim();
		string[] dizi;
		if (_str.IndexId(Kisa, "/") >= 0)
			dizi = Kisa.Split('/');
		else
			dizi = Kisa.Split(' ');

		if (dizi.Length != _rans_3_Dimension) return;

		var val = _str.BosSayiyaCevir(dizi[0]);
		if (_errNum.Check_Err_Double(val) == true) return;
		X = val;

		val = _str.BosSayiyaCevir(dizi[1]);
		if (_errNum.Check_Err_Double(val) == true) return;
		Y = val;

		val = _str.BosSayiyaCevir(dizi[2]);
		if (_errNum.Check_Err_Double(val) == true) return;
		Z = val;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3(Vec3f vec3f)
	{ X = vec3f.X; Y = vec3f.Y; Z = vec3f.Z; }
	#endregion //Vec3.Ctor




	#region <Vec.Indeksleme>
	/// <summary>indis[0]=x indis[1]=y indis[2]=z</summary>
	public double this[int x0_y1_z2]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Any index other than 0, 1 or 2 throws, for reading and writing alike.
			if (x0_y1_z2 == 0) return X; if (x0_y1_z2 == 1) return Y; if (x0_y1_z2 == 2) return Z;
			throw new IndexOutOfRangeException("Vec3 get İndex Hatası");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			if (x0_y1_z2 == 0) X = value;
			else if (x0_y1_z2 == 1) Y = value;
			else if (x0_y1_z2 == 2) Z = value;
			else throw new IndexOutOfRangeException("Vec3 set İndex Hatası");
		}
	}
	#endregion
	#region <Vec.Pkr>
	public double Length
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
	}
	public double LengthSquare
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X * X + Y * Y + Z * Z; }
	}
	/// <summary>
	/// Normalises in place and passes the original length back through L. At or below 0.000001 the
	/// vector becomes (0,0,0) and L is 0. Example: (3,4,0) becomes (0.6,0.8,0) with L = 5.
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
			Z = Z / leng;
		}
		else
		{
			L = 0;
			X = 0;
			Y = 0;
			Z = 0;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Normalise()
	{
		Normalise(out _);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3 NormalisedVal()
	{
		return NormalisedVal(out _);
	}
	/// <summary>
	/// Copy version of Normalise(out L), with the same 0.000001 threshold; the vector it is called
	/// on stays unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3 NormalisedVal(out double L)
	{
		var leng = Length;
		if (leng > 0.000001)
		{
			L = leng;
			return new Vec3(X / leng, Y / leng, Z / leng);
		}
		else
		{
			L = 0;
			return new Vec3(0, 0, 0);
		}
	}
	#endregion
	#region <Special>
	/// <summary>
	/// Normalize olmuş, uzunluk 1 olduğu varsayılır
	/// </summary>
	/// <param name="AngleInRadians"></param>
	/// <param name="AxisX"></param>
	/// <param name="AxisY"></param>
	/// <param name="AxisZ"></param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3 Rotate(double AngleInRadians, double AxisX, double AxisY, double AxisZ)
	{
		// Applies the Rodrigues rotation matrix about an axis through the origin and returns a new
		// vector. The axis is scaled to unit length here, so any nonzero length works, and a
		// positive angle turns counterclockwise when viewed from the axis tip. Example: (1,0,0)
		// about (0,0,1) by PI/2 has C1 = 0, S1 = 1, CM = 1 and gives (0,1,0).
		var x1 = AxisX;
		var y1 = AxisY;
		var z1 = AxisZ;
		var l1 = Math.Sqrt(x1 * x1 + y1 * y1 + z1 * z1);
		// An axis shorter than 0.0000001 has no usable direction, so the vector is returned
		// unrotated.
		if (l1 < 0.0000001) return this;
		x1 /= l1;
		y1 /= l1;
		z1 /= l1;
		var x2 = X;
		var y2 = Y;
		var z2 = Z;
		var C1 = Math.Cos(AngleInRadians);
		var S1 = Math.Sin(AngleInRadians);
		var CM = 1.0 - C1;
		var _xx1 = (CM * x1 * x1 + C1) * x2 + (CM * x1 * y1 - z1 * S1) * y2 + (CM * z1 * x1 + y1 * S1) * z2;
		var _yx2 = (CM * x1 * y1 + z1 * S1) * x2 + (CM * y1 * y1 + C1) * y2 + (CM * y1 * z1 - x1 * S1) * z2;
		var _zx3 = (CM * z1 * x1 - y1 * S1) * x2 + (CM * y1 * z1 + x1 * S1) * y2 + (CM * z1 * z1 + C1) * z2;
		return new Vec3(_xx1, _yx2, _zx3);
	}
	/// <summary>
	/// Normalize(Birim) vektör olduğu varsayılır
	/// </summary>
	/// <param name="AngleInRadians"></param>
	/// <param name="Axis">Normalize - Birim uzunlukta vector</param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3 Rotate(double AngleInRadians, Vec3 Axis)
	{ return Rotate(AngleInRadians, Axis.X, Axis.Y, Axis.Z); }

	/// <summary>
	/// Homogeneous point form with W = 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Vec4 ToVec4()
	{
		return new Vec4(X, Y, Z, 1);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CallGLVert()
	{
		// Throws for the first component, in X, Y, Z order, that is NaN or infinite. The vector is
		// not changed.
		const double minV = -double.MaxValue + 0.0001;
		// OpenGL ES 1.1  Invalid value detection
		{
			bool isInValid = double.IsNaN(X) || double.IsInfinity(X);
			if (isInValid == false) isInValid = (X > double.MaxValue || X < minV);
			if (isInValid) throw new Exception("Body.NodesVec.X Hatalı");
			isInValid = double.IsNaN(Y) || double.IsInfinity(Y);
			if (isInValid == false) isInValid = Y > double.MaxValue || Y < minV;
			if (isInValid) throw new Exception("Body.NodesVec.Y Hatalı");
			isInValid = double.IsNaN(Z) || double.IsInfinity(Z);
			if (isInValid == false) isInValid = Z > double.MaxValue || Z < minV;
			if (isInValid) throw new Exception("Body.NodesVec.Z Hatalı");
		}
	}

	/// <summary>
	/// Runs the same check on the float casts, so a finite double beyond float range, such as 1e39,
	/// becomes infinity and throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void CallGLVertF()
	{
		// OpenGL ES 1.1  Invalid value detection
		bool isInValid = float.IsNaN(Xf) || float.IsInfinity(Xf);
		if (isInValid == false) isInValid = (Xf > float.MaxValue || Xf < -float.MaxValue);
		if (isInValid) throw new Exception("Body.NodesVec.X Hatalı");
		isInValid = float.IsNaN(Yf) || float.IsInfinity(Yf);
		if (isInValid == false) isInValid = Yf > float.MaxValue || Yf < -float.MaxValue;
		if (isInValid) throw new Exception("Body.NodesVec.Y Hatalı");
		isInValid = float.IsNaN(Zf) || float.IsInfinity(Zf);
		if (isInValid == false) isInValid = Zf > float.MaxValue || Zf < -float.MaxValue;
		if (isInValid) throw new Exception("Body.NodesVec.Z Hatalı");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
public void CallGLNorm()
	{
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public void CallGLNormF()
	{
	}


	#endregion
	#region <Static Creates>
	/// <summary>
	/// Y'yi sabit alıp X ve Z'yi hesaplar
	/// </summary>
	/// <param name="pf"></param>
	/// <param name="Y"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 FromPointF_Y(PointF pf, double Y)
	{
		// Maps PointF.X to X and PointF.Y to Z, with the given value in Y. This is the reverse of
		// ToPointF, which drops Y.
		return new Vec3(pf.X, Y, pf.Y);
	}
	/// <summary>
	/// Error2 is a squared tolerance and the comparison is strict: to accept points within 0.01 of
	/// each other, pass 0.0001.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool NearlyEq(Vec3 Compare, double Error2)
	{
		if ((Compare - this).LengthSquare < Error2) return true;
		else return false;
	}
	#endregion //CREATE
	#region <Operators&Compare>
	#region <kontrol>
	/// <summary>
	/// Compares components exactly with no tolerance; a NaN component makes a vector unequal even
	/// to itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator ==(Vec3 a, Vec3 b)
	{
		if (a.X != b.X || a.Y != b.Y || a.Z != b.Z) return false;
		return true;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator !=(Vec3 a, Vec3 b)
	{
		if (a.X != b.X || a.Y != b.Y || a.Z != b.Z) return true;
		return false;
	}
	#endregion kontrol
	#region <Math>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator +(Vec3 a, Vec3 b)
	{
		Vec3 result = new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); return result;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator -(Vec3 a, Vec3 b)
	{
		return new Vec3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator -(Vec3 a)
	{
		return new Vec3(-a.X, -a.Y, -a.Z);
	}
	/// <summary>
	/// Between two vectors, * is the cross product, not a componentwise product: (1,0,0) * (0,1,0)
	/// gives (0,0,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator *(Vec3 Vec1, Vec3 Vec2)
	{
		return new Vec3(Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y, Vec1.Z * Vec2.X - Vec1.X * Vec2.Z, Vec1.X * Vec2.Y - Vec1.Y * Vec2.X);
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	/// <param name="vector"></param>
	/// <param name="scalar"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator *(Vec3 vector, double scalar)
	{
		return new Vec3(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	/// <param name="scalar"></param>
	/// <param name="vector"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator *(double scalar, Vec3 vector)
	{
		return vector * scalar;
	}
	/// <summary>
	/// Vector skaler değere bölünür
	/// </summary>
	/// <param name="vector"></param>
	/// <param name="scalar"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 operator /(Vec3 vector, double scalar)
	{
		return new Vec3(vector.X / scalar, vector.Y / scalar, vector.Z / scalar);
	}
	#endregion math
	#region <Özel>
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double operator %(Vec3 Vec1, Vec3 Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z);
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double operator %(Vec3f Vec1, Vec3 Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z);
	}
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double operator %(Vec3 Vec1, Vec3f Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z);
	}

	/// <summary>
	/// a.b= |a|*|b|*cos(Fi)
	/// Skaler Çarpım - sonuç +2 ile -2 arasında
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double DotPr(Vec3 Vec1, Vec3 Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 CrsPro(Vec3 Vec1, Vec3 Vec2)
	{
		return new Vec3(Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y, Vec1.Z * Vec2.X - Vec1.X * Vec2.Z, Vec1.X * Vec2.Y - Vec1.Y * Vec2.X);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 Cross(Vec3 Vec1, Vec3 Vec2)
	{
		return CrsPro(Vec1, Vec2);
	}
	/// <summary>
	/// Cosine of the angle between the vectors: 1 for the same direction, -1 for opposite ones.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double CosAngle(Vec3 Vec1, Vec3 Vec2)
	{
		// A zero-length vector makes the divisor 0 and the result NaN. The quotient is not
		// clamped, so rounding can push it slightly past 1 or -1.
		return DotPr(Vec1, Vec2) / (Vec1.Length * Vec2.Length);
	}
	/// <summary>
	/// Cosine of the angle between this vector and the other.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public double CosAngle(Vec3 v)
	{
		return CosAngle(this, v);
	}
	/// <summary>
	/// The vector divided by its X component, so that X becomes 1: a direction turned to point
	/// along +X.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec3 WrtX1()
	{
		// Example: (2,4,6) gives (1,2,3) and (-2,4,0) gives (1,-2,0). X = 0 divides by zero and
		// gives infinite or NaN components.
		return this / X;
	}
	/// <summary>
	/// The points of a smooth curve (Catmull-Rom) through Bas, the Ara points and Son, each span
	/// cut into ParcaSa pieces (0 or 1 gives the points themselves); Sehim takes the largest
	/// distance of the curve's points from the chord Bas-Son.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3[] SplineAdd(Vec3 Bas, Vec3[] Ara, Vec3 Son, int ParcaSa, out double Sehim)
	{
		// Control points are Bas, the Ara points and Son; at each end the neighbour index is
		// clamped, so the end point serves as its own outer neighbour. Each span is sampled at t =
		// 0, 1/n, ..., (n-1)/n, where t = 0 reproduces the span start exactly. Son is appended
		// once at the end, giving spans * n + 1 points; one Ara point with ParcaSa 4 gives 2 spans
		// and 9 points. A null Ara makes AddRange throw.
		var p = new System.Collections.Generic.List<Vec3> { Bas };
		p.AddRange(Ara);
		p.Add(Son);
		var r = new System.Collections.Generic.List<Vec3>();
		int n = Math.Max(1, ParcaSa);
		for (int i = 0; i < p.Count - 1; i++)
		{
			Vec3 p0 = p[Math.Max(i - 1, 0)], p1 = p[i], p2 = p[i + 1], p3 = p[Math.Min(i + 2, p.Count - 1)];
			for (int k = 0; k < n; k++)
			{
				double t = (double)k / n, t2 = t * t, t3 = t2 * t;
				r.Add(0.5 * (2 * p1 + (p2 - p0) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * t2 + (3 * p1 - p0 - 3 * p2 + p3) * t3));
			}
		}
		r.Add(Son);
		// Sehim is the largest distance of any output point from the infinite line through Bas and
		// Son, computed as |cross| / L. When Bas and Son coincide, it uses the distance from Bas
		// instead.
		Vec3 d = Son - Bas;
		double L = d.Length;
		Sehim = 0;
		foreach (var q in r)
			Sehim = Math.Max(Sehim, L == 0 ? (q - Bas).Length : CrsPro(q - Bas, d).Length / L);
		return r.ToArray();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3[] SplineAdd(Vec3 Bas, Vec3 Orta, Vec3 Son, int ParcaSa, out double Sehim)
	{
		// Wraps the single middle point as a one-element Ara array.
		return SplineAdd(Bas, new[] { Orta }, Son, ParcaSa, out Sehim);
	}
	/// <summary>
	/// The point at the given share of the way from v1 to v2: 0 gives v1, 1 gives v2.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 Mix(Vec3 v1, Vec3 v2, double Oran)
	{
		// Shares outside 0..1 extrapolate along the line; for example, 2 gives v2 + (v2 - v1).
		return v1 + (v2 - v1) * Oran;
	}

	#region <Arr>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3[] ArrSlow(params double[] Degerler)
	{
		// Reads the values three at a time into vectors. Null input, fewer than three values, or a
		// count not divisible by three gives null; six values give two vectors and seven give
		// null.
		if (Degerler == null) return null;
		int valueCount = Degerler.Length;
		int vecCount = valueCount / 3;
		if (vecCount == 0) return null;
		int checkCount = vecCount * 3;
		if (checkCount != valueCount) return null;

		var newArray = new Vec3[vecCount];
		int Index = 0;
		for (int cnt = 0; cnt < vecCount; ++cnt)
		{
			Index = cnt * 3;
			var vec = new Vec3(Degerler[Index], Degerler[Index + 1], Degerler[Index + 2]);
			newArray[cnt] = vec;
		}
		return newArray;
	}
	#endregion Arr
	#endregion //Özel
	#region <Formullar>

	/// <summary>
	/// Ara vektör bulma
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3 AraVecBul(Vec3 v1, Vec3 v2, double v1Orani, bool ShortPath)
	{
		// v1Orani is v1's weight in the blend v1 * w + v2 * (1 - w): 1 gives v1, while 0 or any
		// value outside 0..1 returns v2 unchanged.
		if (v1Orani < 0 || v1Orani > 1) return v2;
		if (v1Orani == 0) return v2;

		var ArV = (v1 * v1Orani) + (v2 * (1 - v1Orani));
		// With ShortPath the blend is scaled to unit length, for use with directions: (1,0,0) and
		// (0,1,0) at 0.5 give about (0.707,0.707,0). A blend shorter than 0.000001, as with
		// opposite vectors at 0.5, returns v2.
		if (ShortPath == true)
		{
			var l = ArV.Length;
			if (l < 0.000001) return v2;
			return ArV / l;
		}
		else return ArV;
	}
	/// <summary>
	/// slowdotPR
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double ESKI_AngleInRad(Vec3 Vec1, Vec3 Vec2)
	{
		// Normalises both vectors, clamps the cosine to the Acos range and returns an unsigned
		// angle from 0 to PI. A zero vector divides 0 by 0, and the resulting NaN carries through
		// to the result.
		double S1 = Math.Sqrt(Vec1.X * Vec1.X + Vec1.Y * Vec1.Y + Vec1.Z * Vec1.Z);
		Vec3 NorVec1 = new Vec3(Vec1.X / S1, Vec1.Y / S1, Vec1.Z / S1);

		double S2 = Math.Sqrt(Vec2.X * Vec2.X + Vec2.Y * Vec2.Y + Vec2.Z * Vec2.Z);
		Vec3 NorVec2 = new Vec3(Vec2.X / S2, Vec2.Y / S2, Vec2.Z / S2);

		double CosA = NorVec1.X * NorVec2.X + NorVec1.Y * NorVec2.Y + NorVec1.Z * NorVec2.Z;
		if (CosA > 1) return (0);
		if (CosA < -1) return (Math.PI);
		return Math.Acos(CosA);
	}

	/// <summary>
	/// Radyan cinsinden Aci bulunur
	/// + 1: --> 0, + 0: --> PI/2, +-1: --> PI
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static double AngleAtoB(Vec3 NormA, Vec3 NormB, Vec3 RotateAxis)
	{
		// Takes the unsigned angle from the clamped dot product, then makes it negative when NormA
		// x NormB points against RotateAxis, so the range is -PI to PI. Example: NormA (1,0,0) and
		// NormB (0,1,0) give PI/2; with axis (0,0,1) the cross product agrees and the result stays
		// PI/2, while axis (0,0,-1) gives -PI/2. A dot of exactly 1 or -1 is set to 0 or PI
		// directly.
		const double D1 = 1;
		const double D0 = 0;
		const double Dm1 = -1;
		var dotpr = DotPr(NormA, NormB);
		if (dotpr > D1) dotpr = D1;
		else if (dotpr < Dm1) dotpr = Dm1;
		var ARakInRad = Math.Acos(dotpr);
		var CP1 = CrsPro(NormA, NormB);
		var cwDir = DotPr(CP1, RotateAxis);
		if (dotpr == D1) ARakInRad = 0;
		else if (dotpr == Dm1) ARakInRad = Math.PI;
		else if (cwDir < D0) ARakInRad = -ARakInRad;

		return ARakInRad;
	}

	/// <summary>
	/// Verilen Vec Normalize geliyor
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 BaskaVectorNorm(Vec3 Vec)
	{
		// Returns a unit vector square to the input. The helper axis is Z when the input leans
		// mostly along X or Y, and X otherwise, which keeps the helper away from the input's
		// direction. Example: (1,0,0) crossed with (0,0,1) gives (0,-1,0). A zero input stays
		// (0,0,0) through every step.
		Vec3 VecNew;
		Vec3 VecNomAsis = Vec.NormalisedVal();
		if (Math.Abs(VecNomAsis.X) > 0.8 || Math.Abs(VecNomAsis.Y) > 0.8)
		{
			VecNew = CrsPro(VecNomAsis, new Vec3(0, 0, 1));
		}
		else
		{
			VecNew = CrsPro(VecNomAsis, new Vec3(1, 0, 0));
		}
		VecNew.Normalise();
		return VecNew;
	}



	/// <param name="VecA">Hedefin vektörü</param>
	/// <param name="VecU">Hedefi, vektor ile izdüşürdüğümüz vektör</param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 Izdusum(Vec3 VecA, Vec3 VecU)
	{
		// Projects VecA onto the line of VecU. VecU need not be unit length, because the factor
		// divides by its squared length. Example: VecA (2,3,0) and VecU (2,0,0) give F = 4/4 = 1
		// and the result (2,0,0). A zero VecU gives 0/0 and NaN components.
		double F = (VecA % VecU) / (VecU % VecU);
		Vec3 result = new Vec3(F * VecU.X, F * VecU.Y, F * VecU.Z);
		return result;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 Izdusum(Vec3 Point, Plane Plane)
	{
		// Finds the foot of the perpendicular from Point onto the plane; the normal need not be
		// unit length. A NaN or near-zero normal returns VecNone. Example: Point (1,2,5), Position
		// (0,0,1) and Normal (0,0,2) give an offset-dot-normal of 8, normSquare 4, dist 2 and the
		// result (1,2,1).
		bool isNaan = Double.IsNaN(Plane.Normal.X) || Double.IsNaN(Plane.Normal.Y) || Double.IsNaN(Plane.Normal.Z);
		if (isNaan == true) return Vec3.VecNone;

		double normSquare = Plane.Normal % Plane.Normal;
		if (normSquare < 0.0000001) return Vec3.VecNone;

		double dist = ((Point - Plane.Position) % Plane.Normal) / normSquare;
		Vec3 pPosXYZ = Point - Plane.Normal * dist;
		return pPosXYZ;
	}


	/// <summary>
	/// Drops Y and uses X and Z as the PointF's X and Y, matching FromPointF_Y.
	/// </summary>
	public PointF ToPointF
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{ return new PointF(this.Xf, this.Zf); }
	}
	#endregion Forms
	#endregion //
	#region <Gets>
	[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
	{
		// Separates the components with commas, each formatted by _str.MakeObjStrNear0.
		string str = _str.MakeObjStrNear0(X) + ", " + _str.MakeObjStrNear0(Y) + ", " + _str.MakeObjStrNear0(Z);
		return str;
	}
	#endregion
}
#endregion
}
