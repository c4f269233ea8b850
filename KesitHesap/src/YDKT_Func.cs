/*
 * Defines a YDKT weld strength class built on EC_Func's base. The constructor passes its flag on
 * to the base, Ayni reports every stress argument as matching, and CiktiOlus writes nothing to the
 * document.
 */
using System.Runtime.CompilerServices;namespace KesitHesap.Conn

{

    class YDKT_Func

    {

        

        internal class KaynakDayanimYDKT : EC_Func.KaynakDayanimTasimaGucu

        {
            internal KaynakDayanimYDKT(bool ThoCarp) : base(ThoCarp) { }

            

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(KesitHesap.Conn.Temp.KaynakGerilmeDayanim g)

            {

                return true;

            }

          

 

            

            [MethodImpl(MethodImplOptions.NoInlining)]
internal override void CiktiOlus(Genel.Bir gid, nDocument.DocBase dok, CombEkYonetmelik ec, double nedeni, double nn_ser, double nkaynak_gi)

            {

            }

        }

    }

}
