/*
 * Declares ForceTransFrame with a nested KaynakTrans holding the KayOz struct of a centre point
 * and an area.
 */
using System;

namespace KesitHesap.Conn.Temp
{
    class ForceTransFrame : ForceTrans
    {
        internal class KaynakTrans : Object
        {
            internal struct KayOz
            {
                internal Genel.Vec2 Orta { get; }
                internal double Alan { get; }
            }
        }



    }
}
