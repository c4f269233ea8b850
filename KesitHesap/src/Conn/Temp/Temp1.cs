/*
 * Declares polygon edge types used by bolt and connection calculations. Rijitlestirici sets its
 * tolerance pair once when the type is first used and exposes its midpoint. WeldSection derives a
 * midpoint and an area from its stored fields.
 */
using Genel;
using static Genel.MyM.PoligonChecks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KesitHesap.Conn.Temp
{
	internal partial class TempBulonHes : TempBulonHesGeom
	{
        internal abstract partial class BulonCompMeth
		{
			internal partial class YieldLineModeller
			{
				/// <summary>
				/// Adds no members to PoliKenTol.
				/// </summary>
				internal class LevhaKenar : PoliKenTol
				{
				}
			}
		}

		internal class Rijitlestirici : PoliKenIzdTol
		{
			/// <summary>
			/// Runs once before the type is first used; TolN is derived from Tol so the two bounds
			/// stay symmetric.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static Rijitlestirici()
			{
				Tol = 0.02001;
				TolN = -Tol;
			}

			#region Properties
			internal Vec2 Orta
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Midpoint of the edge, for example p0 (0,0) and p1 (2,4) give (1,2).
					return (p0 + p1) * 0.5f;
				}
			}
			#endregion

			#region Hesap
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Vec2[] LevhaIciKabul(Vec2 p0, Vec2 p1,
				List<Vec2> LevhaGercekKoord,
				List<Vec2> LevhaGercekKoordOffset)
			{
				return null;
			}
	        #endregion
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        public override string ToString()
	        {
	            return null;
	        }
	        #region Bağyapma hesabı için bazı şeyler
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        internal Vec2[] GetPerimeterPoints(double Uzk)
			{
				return null;
			}
			#endregion
		}
	}

	#region Console
	internal partial class ForceTransFrame : ForceTrans
	{
        #region KaynakTrans
		internal partial class KaynakTrans
		{
			internal partial struct WeldSection
			{
				#region Property
				internal Vec2 Orta
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						// Average of the two end points x and z.
						return (x + z) / 2;
					}
				}
				internal double Alan
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						// Product of l and tw; for example, l 100 and tw 5 give 500.
						return l * tw;
					}
				}
				#endregion
			}
		}
        #endregion
    }
    #endregion
}
