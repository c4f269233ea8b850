/*
 * Nests an edge type, Kenar, under FuncConn.YirtilmaTahkik that adds nothing to its base
 * PoliKenIzd.
 */
namespace KesitHesap.Conn
{
    internal static class FuncConn
    {
        internal class YirtilmaTahkik
        {

            internal class Kenar : Genel.MyM.PoligonChecks.PoliKenIzd
            {
            }
        }
    }
}
