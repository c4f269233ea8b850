using System.Runtime.CompilerServices;

namespace Genel
{
	/// <summary>
	/// Identities made of objects.
	/// </summary>
	public static class HashCalc
	{
		/// <summary>
		/// One number per object, in their order, from the object's identity (0 for null): two
		/// results are equal when they come from the same objects.
		/// </summary>
		public static ulong[] HashComb(params object[] Nesneler)
		{
			var h = new ulong[Nesneler.Length];
			for (int i = 0; i < h.Length; i++)
				h[i] = Nesneler[i] == null ? 0UL : (uint)RuntimeHelpers.GetHashCode(Nesneler[i]) | (ulong)(uint)Nesneler[i].GetType().GetHashCode() << 32;
			return h;
		}
	}
}
