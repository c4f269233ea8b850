/*
 * Declares Kenar, an edge type for the tearing check, with no members beyond PoliKenIzd.
 */
using static Genel.MyM.PoligonChecks;


namespace KesitHesap.Conn
{
	internal static partial class FuncConn
	{
		internal partial class YirtilmaTahkik
		{
			internal class Kenar : PoliKenIzd
			{
			}
		}
	}
}
