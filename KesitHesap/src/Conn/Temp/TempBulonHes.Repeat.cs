/*
 * Nests geometry helpers in TempBulonHes: an edge type for the yield-line modeller and
 * Rijitlestirici. Rijitlestirici reads its centre through its first edge and sets shared
 * tolerances once.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;

namespace KesitHesap.Conn.Temp
{
    public class TempBulonHes : TempBulonHesGeom
    {

        internal abstract class BulonCompMeth
        {
            internal class YieldLineModeller
            {
                internal class LevhaKenar : Genel.MyM.PoligonChecks.PoliKenTol 
                {
                }
            }
        }
        internal class Rijitlestirici : Genel.MyM.PoligonChecks.PoliKenIzdTol
        {
            /// <summary>
            /// Kenar1 must be a LevhaKenar: any other edge type makes the cast throw
            /// InvalidCastException, and a null Kenar1 throws when Orta is read.
            /// </summary>
            internal Vec2 Orta { [MethodImpl(MethodImplOptions.NoInlining)] get => ((BulonCompMeth.YieldLineModeller.LevhaKenar)Kenar1).Orta; }

            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Vec2[] KoseNoktalari(Vec2 p1, Vec2 p2, List<Vec2> liste1, List<Vec2> liste2)
            {
               return null;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                 return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2[] Noktalar(double mesafe)
            {
                return null;
            }

            /// <summary>
            /// Tol and TolN are static members inherited from a base type, so this assignment
            /// changes them for every type reading them through that base. It takes effect only
            /// once Rijitlestirici is first used, with TolN kept as the negative of Tol.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Rijitlestirici()
            {
                Tol = 0.02001;
                TolN = -Tol;
            }
        }
    }
}
