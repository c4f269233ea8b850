/*
 * Groups internal helpers for bolt rows that take start and end bounds, edge distances e1 and e2,
 * and a bolt count or spacing, with names pointing to filling spacings and converting them to
 * coordinates. As written, each array method returns null and FindN returns 0 for any input, so
 * callers get no arrays and a count of zero.
 */
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
	internal static class  Helper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float[] EksikAraMesafeTamamla(float[] distance, int N)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float[] FillGetValues(float start, float end, float bulonmesafe, float e1, float e2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float[] ConvertDistancesToCoordStartToEnd(float start, float end, float[] distances, float e1, float e2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float[] ConvertDistancesToCoordEndToStart(float start, float end, float[] distances, float e1, float e2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static      float[] ConvertDistancesToCoord_Center(float start, float end, float[] distances, float e1, float e2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float[] FillGetDistances(float start, float end, int N, float e1, float e2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FindN(float start, float end, float e1, float e2, float boltdistance)
		{
			return 0;
		}

	}
}
