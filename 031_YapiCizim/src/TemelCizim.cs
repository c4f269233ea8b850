using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.MTProgress;
using nDrawing;
using static nDrawing.CadEditor;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace YapiCizim
{
	/// <summary>
	/// Only BinaFaydaliAlani is public. Every other member is internal or private to this class.
	/// </summary>
	public static class TemelCizim
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TekTemGrp(Structure str, IList<StructureElement> members, bool ClearKarsilasBilgi,
			AllEntityCollections d, CizimOps o, out List<FoundationSingle> tems, out List<FoundationSingle> temsBenzer,
			out List<List<int>> grup, out bool[] AnkrajAcilimAtla, Bilgi mt)
		{
			// Each of the four out parameters must be assigned before return, or the method will
			// not compile.
			tems = null; temsBenzer = null; grup = null; AnkrajAcilimAtla = null;
		}

		/// <summary>
		/// This nested type is private, so only TemelCizim can name it or create it.
		/// </summary>
		private class KolonAyakCiz
		{
			internal bool AyakVar { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

			internal PartPlateColumnBaseConcrete ColBaseConc;
			internal ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt Anchor;
			internal Frame[] cols;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal KolonAyakCiz(IList<Frame> cols, Vector3d PlaneNormal, double OlcekEksen, Vec2 Cevir) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void PlandaCiz(List<KolonAyakCiz> kolonayak, CizimBlok blok, CizimOps o,
				double Olcek, List<List<Vec2>> SurekTemKolonAnkrajOlcuNokta, List<Vec2> SurekTemKolonAnkrajDir)
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<KolonAyakCiz> BirlesimleBagliAyaklar(StructureElement elm, Vector3d PlaneNormal, double OlcekEksen, Vec2 Cevir)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AnktajCiz(AllEntityCollections d, CizimOps o, double Olcek, double TemelUstY, 
				Vector3d LookDir, List<double> CizimYerX, double MidPlanePosition, bool SilikCiz, out double TabanLevhaUstY)
			{
				// The out value must be set on every path. NaN compares false with every height,
				// so callers should check it with double.IsNaN before using it.
				TabanLevhaUstY = double.NaN;
			}
		}

		internal class AnkrajAcilim
		{
			/// <summary>
			/// These fields have no modifier, so they are private to AnkrajAcilim.
			/// </summary>
			ZENTEZO.Structures.Connections.Connectors.AnchorFoundBasePlate Anchor;
			double TabanLevhaUstY;

			#region Boş

			double TemelUstY;
			double Olcek;

			/// <summary>
			/// This constructor has no access modifier, so it is private. Only code inside
			/// AnkrajAcilim, such as BirlAnkAc, can create an instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			AnkrajAcilim(double Olcek, ZENTEZO.Structures.Connections.Connectors.AnchorFoundBasePlate Anchor,
				PartPlate ColBasePlate, PartPlateColumnBaseConcrete ColBaseConc)
			{ }

			#endregion Boş

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static AnkrajAcilim BirlAnkAc(DetailBase cnn, double Olcek) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AnkrajAcilimCiz(AllEntityCollections d, CizimOps o, bool SilikCiz, bool Metrajli) { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PoliLine TekTekTemCiz(FoundationSingle tektem, List<string> GrupTemIsim, AllEntityCollections d,
			CizimOps o, double Olcek, bool KesitAcilimi, bool AnkrajAcilimAtla, Structure str)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double BinaFaydaliAlani(Structure str)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AksCevreBelirle(Structure str, double OlcekEksen, out Vec2[][] CevreBil, out List<Vec2> GenisCevreOlEks,
			out List<Vec2> AksCevreOlEks, List<List<Vec2>> TemelDisHepsi)
		{
			// All three out lists must be assigned before return.
			CevreBil = null; GenisCevreOlEks = null; AksCevreOlEks = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double TemelAplCiz(Structure str, CizimBlok blok, CizimOps o, string FirmaIsim, Bilgi mt)
		{
			return 0;
		}

		#region Temel Uzunlamasına Adi Çizme

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SurekTemCizBasit(FoundationContinuous surek, AllEntityCollections d, CizimOps o, double Olcek,
			List<List<Vec2>> KenarCizgiler, List<List<Vec2>> OrtaCizgiler, List<Text> SurekTemIsim)
		{
		}

		/// <summary>
		/// This method must stay private. It takes the private KolonAyakCiz, and a wider access
		/// level would cause an inconsistent-accessibility compile error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static PoliLine PlandaLevhaAnkCiz(AllEntityCollections d, CizimOps o, double Olcek, KolonAyakCiz kolay,
			List<Vec2> AnkrajOlcuNokta)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<Vec2[]> AksCiz(Structure str, AllEntityCollections d, CizimOps o, double Olcek,
			List<Vec2> GenisCevre, out List<Text[]> AksIsim, out List<Line> AksCizLn)
		{
			// Both out lists must be assigned before the return value is produced.
			AksIsim = null; AksCizLn = null; return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SurekTemOnc(Structure str, IList<StructureElement> members, bool ClearKarsilasBilgi, out List<FoundationContinuous> tems, Bilgi mt)
		{
			// tems is an out parameter, so it must be assigned before return.
			tems = null;
		}
		/// <summary>
		/// Tek sürekli temel çizimi.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TekSurekTemCiz(Structure str, FoundationContinuous tem, AllEntityCollections d,
			CizimOps o, double Olcek, YeniKesitIsim KesitIsimGen)
		{
			
		}

		#endregion Temel Uzunlamasına Adi Çizme
	}
}
