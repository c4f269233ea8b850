using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Genel
{
	/// <summary>
	/// A plane through Position with the normal Normal; the normal need not be unit length.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct Plane
	{
		public Vec3 Position, Normal;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Plane(Vec3 Position, Vec3 Normal)
		{
			this.Position = Position;
			this.Normal = Normal;
		}
	}
}
