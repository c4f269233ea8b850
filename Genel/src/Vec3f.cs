/*
 * A single-precision 3D vector with fewer operations than Vec3. It can be built from floats,
 * doubles, a Vec3, a Vec2f plus a height, or one repeated number, and offers componentwise Min and
 * Max, length, normalisation, dot (%) and cross (*) products, scaling and array building. It
 * converts implicitly to Vec3, so it can be passed wherever a Vec3 is expected; the way back
 * narrows through the Vec3 constructor. Among the methods, only Normalise changes the vector in
 * place.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Genel
{ 
#region <Vec3f> ***************** Vec3f
[Serializable]
[StructLayout(LayoutKind.Sequential)]
public struct Vec3f
{
	/// <summary>
	/// These are public static fields that are not readonly, so an assignment to one is seen by
	/// every later user.
	/// </summary>
	public static Vec3f Vec0 = new Vec3f(0f, 0f, 0f), VecX = new Vec3f(1f, 0f, 0f), VecY = new Vec3f(0f, 1f, 0f), VecZ = new Vec3f(0f, 0f, 1f);
	public float X, Y, Z;
	#region <Vec.Ctor>
	/// <summary>
	/// Doubles are narrowed to float, losing digits beyond about seven significant places.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3f(double x, double y, double z)
	{ X = (float)x; Y = (float)y; Z = (float)z; }
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3f(float x, float y, float z)
	{ X = x; Y = y; Z = z; }
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3f(Vec3 v)
	{ X = (float)v.X; Y = (float)v.Y; Z = (float)v.Z; }
	/// <summary>
	/// The plane point with the height Z.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3f(Vec2f xy, float z)
	{ X = xy.X; Y = xy.Y; Z = z; }
	/// <summary>
	/// All three components equal to the number.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec3f(double d)
	{ X = Y = Z = (float)d; }
	#endregion
	/// <summary>
	/// The smaller (Min) or larger (Max) of each pair of components.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3f Min(Vec3f a, Vec3f b)
	{
		return new Vec3f(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3f Max(Vec3f a, Vec3f b)
	{
		return new Vec3f(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
	}
	/// <summary>
	/// Widening to double is exact, which is why this direction can be implicit.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static implicit operator Vec3(Vec3f v)
	{
		return new Vec3(v);
	}

	#region <Vec3f.Ops>
	/// <summary>indis[0]=x indis[1]=y indis[2]=z</summary>
	public float this[int x0_y1_x2]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The indexer is read-only, and any index other than 0, 1 or 2 throws.
			if (x0_y1_x2 == 0) return X; if (x0_y1_x2 == 1) return Y; if (x0_y1_x2 == 2) return Z;
			throw new IndexOutOfRangeException();
		}
	}
	#endregion //Vec3f.ops
	#region <Vec3f.Pkr>
/// <summary>
/// The squares are summed in float before the double square root, so very large components can
/// overflow to infinity.
/// </summary>
public double Length
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Math.Sqrt(X * X + Y * Y + Z * Z);
		}
	}
public double LengthSquare
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return X * X + Y * Y + Z * Z; }
	}
	/// <summary>
	/// Chooses among three cases by length: above 0.000001 it divides in double and narrows back,
	/// below it zeroes the vector, and exactly 0.000001 sets (0,0,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public void Normalise()
	{
		double leng = Length;
		if (Length > 0.000001)
		{
			X = (float)(X / leng);
			Y = (float)(Y / leng);
			Z = (float)(Z / leng);
		}
		else if (Length < 0.000001)
		{
			X = 0;
			Y = 0;
			Z = 0;
		}
		else
		{
			X = 0;
			Y = 0;
			Z = 1;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public Vec3f NormalisedVal()
	{

		// Uses 0.0000001 as the threshold: longer vectors are scaled, and every shorter one is
		// also below 0.000001 and gives (0,0,0). Returns a copy.
		var leng = Length;
		if (Length > 0.0000001)
		{
			return new Vec3f(X / leng, Y / leng, Z / leng);
		}
		else if (Length < 0.000001)
		{
			return new Vec3f(0, 0, 0);
		}
		else
		{
			return new Vec3f(0, 0, 1);
		}
	}
	/// <summary>
	/// Converts each Vec3 with float narrowing; null gives null and an empty array gives an empty
	/// array.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f[] Arr(Vec3[] vecs)
	{
		if (vecs == null) return null;
		int len = vecs.Length;
		Vec3f[] newVec = new Vec3f[len];
		for (int cnt = 0; cnt < len; ++cnt) { newVec[cnt] = new Vec3f(vecs[cnt]); }
		return newVec;
	}
	#endregion //MinMax
	#region <Vec3f.Math>
	#region <kontrol>
	/// <summary>
	/// Compares components exactly; a NaN component makes a vector unequal even to itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator ==(Vec3f a, Vec3f b)
	{
		if (a.X != b.X || a.Y != b.Y || a.Z != b.Z) return false;
		return true;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static bool operator !=(Vec3f a, Vec3f b)
	{
		if (a.X != b.X || a.Y != b.Y || a.Z != b.Z) return true;
		return false;
	}
	#endregion //Control
	#region <Math>
	/// <summary>
	/// Skaler çarpım
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static float operator %(Vec3f Vec1, Vec3f Vec2)
	{
		return (Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator +(Vec3f v1, Vec3f v2)
	{
		return new Vec3f(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator -(Vec3f v1, Vec3f v2)
	{
		return new Vec3f(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator -(Vec3f a)
	{
		return new Vec3f(-a.X, -a.Y, -a.Z);
	}
	/// <summary>
	/// Between two vectors, * is the cross product, matching Vec3's operator.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator *(Vec3f Vec1, Vec3f Vec2)
	{
		return new Vec3f(Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y, Vec1.Z * Vec2.X - Vec1.X * Vec2.Z, Vec1.X * Vec2.Y - Vec1.Y * Vec2.X);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator *(Vec3f vector, float scalar)
	{
		return new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator *(float scalar, Vec3f vector)
	{
		return new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
	}
	/// <summary>
	/// The product is computed in double and narrowed back to float by the double constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator *(Vec3f vector, double scalar)
	{
		return new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator *(double scalar, Vec3f vector)
	{
		return new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f operator /(Vec3f vector, double scalar)
	{
		return new Vec3f(vector.X / scalar, vector.Y / scalar, vector.Z / scalar);
	}
	#endregion //Vec3f.math
	#region <Arr>
	/// <summary>
	/// Groups the values three at a time. Null, fewer than three values, or a count not divisible
	/// by three gives null; nine floats give three vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec3f[] NewArray(params float[] Degerler)
	{
		if (Degerler == null) return null;
		int valueCount = Degerler.Length;
		int vecCount = valueCount / 3;
		if (vecCount == 0) return null;
		int checkCount = vecCount * 3;
		if (checkCount != valueCount) return null;

		var newArray = new Vec3f[vecCount];
		int Index = 0;
		for (int cnt = 0; cnt < vecCount; ++cnt)
		{
			Index = cnt * 3;
			var vec = new Vec3f(Degerler[Index], Degerler[Index + 1], Degerler[Index + 2]);
			newArray[cnt] = vec;
		}
		return newArray;
	}
	#endregion Arr
	#endregion //Formuller
	#region <Vec3f.Conv>
	public string Xs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr(X); }
	}
	public string Ys
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr(Y); }
	}
	public string Zs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _str.MakeObjStr(Z); }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
	{
		// Uses the same '/' separator that Vec3(string) splits on, with each float formatted by
		// the current culture.
		string str = X + "/" + Y + "/" + Z;
		return str;
	}
	#endregion
}
#endregion
}
