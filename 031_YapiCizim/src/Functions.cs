using System.Collections.Generic;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Runtime.CompilerServices;
using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace YapiCizim
{
    /// <summary>
    /// Every member here is internal, so only code in this assembly can call these helpers.
    /// </summary>
    internal static class Functions
    {
        /// <summary>
        /// NoInlining stops the JIT from folding a method into its callers, so each of these
        /// methods keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vec2 YaziAci(Vec2 Orj)
        {
			return default(Vec2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string RoundToHalfMM(double valInMeter)
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point DonatiKesUzunYazCM(List<Vec2> koord, AllEntityCollections d, Layer lay, TextStyle txst, double Olcek)
        {
            return default(Point);
        }
		/// <summary>
		/// This overload takes the label position as separate X and Y values. The next overload
		/// takes the same position as one Vec2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> AksIsimCiz(AllEntityCollections d, CizimOps o, double TanimYerX, double TanimYerY, Vec2 Aks2DaiMerNOR, string AksIsim)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> AksIsimCiz(AllEntityCollections d, CizimOps o, Vec2 TanimYer, Vec2 Aks2DaiMerNOR, string AksIsim)
        {
            return null;
        }

        /// <summary>
        /// This overload takes the text location as X and Y values. The next overload takes it as a
        /// Vec2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> PozluYaziEkle(AllEntityCollections d, CizimOps o, Vec2 Dir, double TxtLocX, double TxtLocY, Text.MoveJustfy MoveJustfy, double MoveJustfyHeightFactor, string txt, string poz)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> PozluYaziEkle(AllEntityCollections d, CizimOps o, Vec2 Dir, Vec2 TxtLoc, Text.MoveJustfy MoveJustfy, double MoveJustfyHeightFactor, string txt, string poz)
        {
            return null;
        }
		/// <summary>
		/// YazAci is optional and defaults to NaN. NaN is never equal to anything, itself included,
		/// so a test for the default must use double.IsNaN, not ==.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static PoliLine PozluYaziOval(Vec2 Loc, Vec2 YazYon, string Poz, string Aciklama, AllEntityCollections aec, CizimOps o, Layer Lay, TextStyle tst, double YazAci = double.NaN)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> PozluYaziDaire(AllEntityCollections d, CizimOps o, Vec2 DirTxt, Vec2 CircLoc, string hepsi, int Tip)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static Circle PozDaireEkle(AllEntityCollections d, CizimOps o, Text tt)
        {
            return null;
        }
		/// <summary>
		/// This overload adds a text direction to the one above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static Circle PozDaireEkle(AllEntityCollections d, CizimOps o, Text tt, Vec2 DirTxt)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static PoliLine ProfilUzatmaIsaretiKoy(AllEntityCollections d, CizimOps o, Line LMin2, Line LMax2, bool Start)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Line> ProfilKisalt(Vec2 ProfDir, double IzdBas, double IzdSon, double Olcek, ref Vec2[] FrmGpCizim, List<CizimBlok.OnemNok> EntityKesme, int EntBas, CizimBlok blok, CizimOps o)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LevhaTanimNok(PartPlate plt)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> KotGoster(Vec2 nok, Vec2 OkYon, Vec2 KirYon, string yaz, AllEntityCollections d, CizimOps o)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> KotGoster(Vec2 nok, Vec2 OkYon, Vec2 KirYon, string yaz, AllEntityCollections d, Layer Lay, TextStyle txtSt, double MinYazYuk)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Entity> KotGoster(double X, double Y, bool Sol, bool AltCizgi, string kot, AllEntityCollections d, CizimOps o)
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KaynakGoster(Vec2 IsaretNok, Vec2 KaynakNok, bool WeldAllAround, bool SoldanSaga, Weld weldType, bool DisableSymetric, AllEntityCollections d, CizimOps o)
        {

        }
		/// <summary>
		/// This overload takes a list of point arrays in place of the single weld point taken by
		/// the overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KaynakGoster(Vec2 IsaretNok, List<Vec2[]> KayBasSonAgMer, bool WeldAllAround, bool SoldanSaga, Weld weldType, bool DisableSymetric, AllEntityCollections d, CizimOps o)
        {

        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KaynakTipAyni(Weld weld1, Weld weld2)
        {
            return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BulonGenisletmeOlc(Vec2 Dis0, Vec2 Dis1, double R, double Olcek, AllEntityCollections aec, Layer lay, TextStyle txtst)
        {

        }
		/// <summary>
		/// Üstten görünüş olarak çizer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static Entity BulonCizUstten(Vec2 BulMer, Vec2 Dir1, Vec2 Dir2, double Olcek, double R, CutBolts blnct, AllEntityCollections aec, out Vec2 Dis0, out Vec2 Dis1, out Vec2 Dis2, out Vec2 Dis3)
        {
            // C# requires every out parameter to be set before return. Removing any of these four
            // assignments stops the file compiling.
            Dis0 = default(Vec2); Dis1 = default(Vec2); Dis2 = default(Vec2); Dis3 = default(Vec2);
            return null;
		}
		/// <summary>
		/// Yandan görünüş olarak çizer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BulonCizYandan(BoltConnector blt, List<Vec2> BltCizildi, double Olcek, Kamera cam, AllEntityCollections d, CizimOps o)
        {

        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static PoliLine YaziCevrele(Vec2 InsPnt, Vec2 YazYon, Vec2 WidthHeight, AllEntityCollections aec, out Vec2 SolOrt)
        {
            // SolOrt is an out parameter, so it must be assigned on every path before return.
            SolOrt = default(Vec2);
            return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BulonDelikPoz(int Toplam, float CutDiameterMetre)
        {
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GrupOlcuRefYer(CizimBlok.OnemNokYapEl item, Vec2 AraKriter, Vec2 OlcDik, double Olcek01mm, out double MaxDik, out double YonIzd)
        {
            // Both out values must be assigned before return, or the method will not compile.
            MaxDik = 0; YonIzd = 0;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static PoliLine ZigZagEkle(Vec2 p0, Vec2 p1, float Gen, AllEntityCollections AEC, Layer layer)
        {
            return null;
        }
    }
}
