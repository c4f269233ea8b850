/*
 * A four-component double vector that Vec3.ToVec4 creates with W = 1 for homogeneous points. It
 * offers read-only indexing, a validity test, addition, scaling by a number, and float and string
 * views of each component. Every operator treats W exactly like X, Y and Z.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Genel
{
	#region <Vec4> ***************** Vec4
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct Vec4
	{
		/// <summary>
		/// X,Y,Z değer
		/// </summary>
		public double X, Y, Z, W;
		#region <Vec4.Ctor>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec4(double x, double y, double z, double w)
		{ X = x; Y = y; Z = z; W = w; }
		/// <summary>
		/// Copies the three components and takes W separately; pass 1 for a point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec4(Vec3 vec, double w)
		{ X = vec.X; Y = vec.Y; Z = vec.Z; W = w; }
		#endregion //So.Ctors
		/// <param name="x0_y1_z2_w3"></param>
		/// <returns></returns>
		public double this[int x0_y1_z2_w3]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Indices 0 to 3 map to X, Y, Z and W. Any other index is first reported through
				// _errOper.IndexOutOfBounds with lower bound 0, then an IndexOutOfRangeException
				// is thrown.
				const int _index0Of_4_Member_Arr = 0;
				if (x0_y1_z2_w3 == 0) return X;
				if (x0_y1_z2_w3 == 1) return Y;
				if (x0_y1_z2_w3 == 2) return Z;
				if (x0_y1_z2_w3 == 3) return W;
				_errOper.IndexOutOfBounds(_index0Of_4_Member_Arr, x0_y1_z2_w3);
				throw new IndexOutOfRangeException("Vec4 get İndex Hatası");
			}
		}
		#region <Operators&Compare>

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsInvalid()
		{
			// Flags a component at or below double.MinValue, which means double.MinValue itself or
			// negative infinity. NaN fails every comparison and is not flagged, and neither is
			// positive infinity.
			const double minVal = double.MinValue;
			if (X <= minVal) return true;
			if (Y <= minVal) return true;
			if (Z <= minVal) return true;
			if (W <= minVal) return true;
			return false;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec4 operator +(Vec4 vector, Vec4 vectorB)
		{
			// W is added too, so two points with W = 1 sum to W = 2.
			Vec4 result = new Vec4(vector.X + vectorB.X, vector.Y + vectorB.Y, vector.Z + vectorB.Z, vector.W + vectorB.W);
			return result;
		}
		/// <summary>
		/// Scaling also changes W: (1,2,3,1) * 2 gives (2,4,6,2), and division likewise divides W.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec4 operator *(Vec4 vector, double scalar)
		{
			return new Vec4(vector.X * scalar, vector.Y * scalar, vector.Z * scalar, vector.W * scalar);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec4 operator *(double scalar, Vec4 vector) { return vector * scalar; }
		[MethodImpl(MethodImplOptions.NoInlining)]
public static Vec4 operator /(Vec4 vector, double scalar)
		{
			return new Vec4(vector.X / scalar, vector.Y / scalar, vector.Z / scalar, vector.W / scalar);
		}
		#endregion //So.Operators
		#region <Properties>
		/// <summary>
		/// These properties narrow to float, so values beyond float range become infinity.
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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (float)Z; }
		}
		public float Wf
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (float)W; }
		}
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
		public string Ws
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _str.MakeObjStr(W); }
		}
		public string Xfs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _str.MakeObjStr(Xf); }
		}
		public string Yfs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _str.MakeObjStr(Yf); }
		}
		public string Zfs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _str.MakeObjStr(Zf); }
		}
		public string Wfs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _str.MakeObjStr(Wf); }
		}
		#endregion
		#region <Methods>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
		{
			// Joins the four components with commas after passing each through
			// _str.BosSayiyaCevir.
			return _str.BosSayiyaCevir(X) + ", " + _str.BosSayiyaCevir(Y) + ", " + _str.BosSayiyaCevir(Z) + ", " + _str.BosSayiyaCevir(W);
		}
		#endregion //So.Methods
	}
	#endregion //MV4
}
