/*
 * LCaseTek wraps one load case inside a combination. SaveDat writes its type, flags, factor, frame
 * range and three load arrays to a binary stream in a fixed order. The result-point overloads take
 * the stored effect at index LType and multiply it by Carpan, so a case counts with its
 * combination factor. Name, CaseType, Direction and NesneKars are read from the wrapped LCase, and
 * Copy produces a shallow clone.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.StructureElements.Frames;
using System.IO;
using System.Runtime.CompilerServices;
using Genel;
using static KesitHesap.KesitKontrol.StaticResultOrganiser;

namespace KesitHesap
{
	public partial class CombEk : CombEkYonetmelik
	{
		/// <summary>
		/// Nested holder for a single load case; its Res overloads read the case's slot, whose
		/// index is LType, from the result arrays they are given.
		/// </summary>
		public new class LCaseTek : LCaseHolder
		{
			// Yükleme durumunun kaydedildiği sınıf
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SaveDat(BinaryWriter bw)
			{
				// Field order is the file format, so any reader must consume the values in this
				// same sequence.
				bw.Write((int)LCType);
				bw.Write(BndzlDgs);
				bw.Write(SWFactor);
				bw.Write(FrameStart);
				bw.Write(FrameEnd);
				// Each array is written as its length followed by its elements, so a reader knows
				// how many entries to take; an empty array writes only 0.
				bw.Write(Load12.Length);
				for (int p = 0; p < Load12.Length; p++)
					Load12[p].SaveDat(bw);
				bw.Write(Load3.Length);
				for (int p = 0; p < Load3.Length; p++)
					Load3[p].SaveDat(bw);
				bw.Write(Load3G.Length);
				for (int p = 0; p < Load3G.Length; p++)
					Load3G[p].SaveDat(bw);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static LCaseTek FromSaveDat1(float Carpan, BinaryReader br)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override float Res(Frame frm, ref float StrtGpUzak, float[] AllCases)
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override double Res(Frame frm, ref float StrtGpUzak, double[] AllCases)
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Res(Frame frm, ref float StrtGpUzak, float[][] AllCases, float[] AddToResult)
			{
				// Reads the row at index LType and adds into the slot with the same index, so both
				// arrays need at least LType+1 entries; for example, LType 2 sums AllCases[2] into
				// AddToResult[2].
				AddToResult[(int)this.LType] += this.Res(frm, ref StrtGpUzak, AllCases[(int)this.LType]);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Vec2 Res(Frame frm, ref float StrtGpUzak, Vec2[] AllCases)
			{
				return default(Vec2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Vec3f Res(Frame frm, ref float StrtGpUzak, Vec3f[] AllCases)
			{
				return default(Vec3f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Vec4 Res(Frame frm, ref float StrtGpUzak, Vec4[] AllCases)
			{
				return default(Vec4);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override Tesir Res(ResultFrame.ResultPnt respnt)
			{
				// A point without results of this case adds nothing.
				return respnt.tesir?[LType] is Tesir t ? t * Carpan : new Tesir();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Tesir Res(Tesir[] AllCases, Frame frm, ref float StrtGpUzak)
			{
				// Unlike the result-point overload, this one has no null guard, so AllCases must
				// be non-null and hold an entry at LType.
				return AllCases[LType] * Carpan;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override double Res(Tesir.Tip NVTM, ResultFrame.ResultPnt respnt)
			{
				// The enum is cast to int and used to pick one component of the factored effect.
				return Res(respnt)[(int)NVTM];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override double Res(Tesir.Tip NVTM, Tesir[] AllLCase, Frame stafrm, ref float StrtGpUzak)
			{
				return 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override Vec2 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, ResultFrame.ResultPnt respnt)
			{
				return default(Vec2);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, ResultFrame.ResultPnt respnt)
			{
				return default(Vec3);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, Tesir[] t, Frame stafrm, ref float StrtGpUzak)
			{
				return default(Vec3);
			}

			public override bool MafsalliCozum => true;
			public override bool CatlamisCozum => true;
			/// <summary>
			/// The lcase argument is ignored; the result is true for every case.
			/// </summary>
			internal static bool CatlamisCozumYapildi(LoadCase lcase)
			{
				return true;
			}
			/// <summary>
			/// CaseType and Direction dereference LCase directly, while Name uses a
			/// null-conditional and yields null when LCase is unset.
			/// </summary>
			public override LoadCaseType CaseType => LCase.CaseType;
			public override CaseDirection Direction => LCase.Direction;
			public override float SelfWeightFactor => SWFactor;
			public override string Name => LCase?.Name;
			public override object NesneKars => LCase;


			[MethodImpl(MethodImplOptions.NoInlining)]
			public override LCaseHolder Copy()
			{
				// MemberwiseClone copies array references, so the copy shares Load12, Load3 and
				// Load3G with this instance.
				return (LCaseHolder)MemberwiseClone();
			}
			/// <summary>
			/// Per-frame view of a case; the constructor hands the frame and the case to the base
			/// class.
			/// </summary>
			public class LCaseTekFR : LCaseHolder.LCaseHolderFR
			{
				// sınıf oluşturan kurucu
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal LCaseTekFR(Frame frm, LCaseTek lcase) : base(frm, lcase) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override ZENTEZO.Numerics.LinearAlgebra.Vector CalculteDisplacementAtRelativeDistance(double relativedistance)
				{
					return null;
				}
			}
		}
	}
}
