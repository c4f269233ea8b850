namespace Genel.MyM
{
	/// <summary>
	/// Checks on polygon edges: a plain edge (PoliKen), an edge with a tolerance (PoliKenTol), an
	/// edge with its projection (PoliKenIzd), and that with a tolerance (PoliKenIzdTol).
	/// </summary>
	public class PoligonChecks
	{
		public class PoliKen
		{
			/// <summary>The edge's end points.</summary>
			public Vec2 p0, p1;
		}
		public class PoliKenTol : PoliKen
		{
		}
		public class PoliKenIzd : PoliKen
		{
		}
		public class PoliKenIzdTol : PoliKenIzd
		{
			/// <summary>How far off the edge a point still counts as on it (TolN = -Tol).</summary>
			public static double Tol, TolN;
		}
	}
}
