/*
 * Nests bolt calculation helper types in TempBulonHes: a yield-line plate edge type under an
 * abstract computation class, and a stiffener edge type. The stiffener's centre getter returns a
 * default vector. Its RijitTip, PerpVecOpp and ToString members return null whatever their input.
 */
using System.Runtime.CompilerServices;using System.Collections.Generic;using Genel;namespace KesitHesap.Conn.Temp
{

    public class TempBulonHes : TempBulonHesGeom
    {

        internal abstract class BulonCompMeth
        {
            internal class YieldLineModeller
            {

                internal class LevhaKenar : Genel.MyM.PoligonChecks.PoliKenTol { }

            }
        }

        internal class Rijitlestirici : Genel.MyM.PoligonChecks.PoliKenIzdTol
        {
            

            internal Genel.Vec2 Orta
            {
                [MethodImpl(MethodImplOptions.NoInlining)]get { return default;  }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Vec2[] RijitTip(Vec2 p1, Vec2 p2, List<Vec2> liste1,List<Vec2> liste2)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            /// <summary>
            /// Tol is declared first in this statement, so it holds 0.02001 before TolN is set from
            /// it. This gives a symmetric band from -0.02001 to 0.02001.
            /// </summary>
            internal static readonly double Tol = 0.02001, TolN = -Tol;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2[] PerpVecOpp(double offset)
            {
                return null;
            }

        }



    }

}
