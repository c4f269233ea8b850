/*
 * Nests an edge type extending PoliKenIzd inside FuncConn's tear-out check class.
 */
using Genel.MyM;
namespace KesitHesap.Conn
{

    static class FuncConn
    {


        internal class YirtilmaTahkik
        {

            internal class Kenar : PoligonChecks.PoliKenIzd
            {

            }

        }

    }

}
