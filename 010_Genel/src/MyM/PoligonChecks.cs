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
		}
		public class PoliKenTol : PoliKen
		{
		}
		public class PoliKenIzd : PoliKen
		{
		}
		public class PoliKenIzdTol : PoliKenIzd
		{
		}
	}
}
