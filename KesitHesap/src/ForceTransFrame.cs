/*
 * Nests a weld summary struct inside ForceTransFrame's weld transfer class. Its centre getter
 * returns a zero vector and its area getter returns zero.
 */
using System.Runtime.CompilerServices;namespace KesitHesap.Conn.Temp

{

    class ForceTransFrame : ForceTrans

    {

        internal class KaynakTrans 
        {
            internal struct KayOz
            {
                internal Genel.Vec2 Orta { [MethodImpl(MethodImplOptions.NoInlining)]get { return default; } }

                internal double Alan { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } }
            }
        }



    }

}
