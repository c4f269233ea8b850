/*
 * Drawing helpers that add entities to an AllEntityCollections, using the layers and text styles
 * in CizimOps.ds. Only the weld helpers do any work. The one-point KaynakGoster wraps its point
 * into the list form, and that overload draws the arrows, the reference line, the symbol, the size
 * text and the all-around circle on LayWeld, each sized as a multiple of the small text height.
 * KaynakTipAyni decides whether two welds can share one mark. The text, dimension, bolt, grid-name
 * and profile helpers return null, zero or default values, set their out values to defaults, or do
 * nothing, so they add no entities.
 */
using System;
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
    internal static class Functions
    {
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
            // The point becomes a one-element list holding a one-point array, so the last-point
            // rule in the list overload picks this point itself as the arrow's end.
            KaynakGoster(IsaretNok, new List<Vec2[]> { new[] { KaynakNok } }, WeldAllAround, SoldanSaga, weldType, DisableSymetric, d, o);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KaynakGoster(Vec2 IsaretNok, List<Vec2[]> KayBasSonAgMer, bool WeldAllAround, bool SoldanSaga, Weld weldType, bool DisableSymetric, AllEntityCollections d, CizimOps o)
        {
            // The weld symbol (ISO 2553) on the weld layer: an arrow from the mark to each weld
            // (to the last point of each list, its middle), a reference line of 6 text heights
            // running on from the mark, the weld's symbol under it at its middle (a fillet's
            // triangle, a butt's two uprights, a single bevel's V), mirrored over it when the weld
            // is on both sides and not DisableSymetric, "a" and the size under the line's left end, and a
            // circle at the mark when the weld goes all around.
            double h = o.ds.txtKucuk.Height;
            Layer lay = o.ds.LayWeld;
            foreach (Vec2[] kay in KayBasSonAgMer)
            {
                // The arrow ends at the array's last element, so an array of start, end and middle
                // gets its arrow at the middle; an empty array throws here.
                Vec2 uc = kay[kay.Length - 1];
                d.AddLine(IsaretNok, uc).Layer = lay;
                // yon is the unit direction from the weld back to the mark, and dik is yon turned
                // 90° anticlockwise; the arrowhead legs are built from both.
                Vec2 yon = (IsaretNok - uc).NormalisedVal(), dik = new Vec2(-yon.Y, yon.X);
                // Each leg runs from the tip toward the mark, opened atan(0.3) ≈ 16.7° to one side
                // and about 1.04 h long, which gives an open head pointing at the weld.
                d.AddLine(uc, uc + (yon + dik * 0.3) * h).Layer = lay;
                d.AddLine(uc, uc + (yon - dik * 0.3) * h).Layer = lay;
            }
            // s flips the reference line: with SoldanSaga it runs right of the mark, otherwise
            // left, and the symbol's middle follows it.
            double s = SoldanSaga ? 1 : -1;
            // The line stays horizontal whatever the arrows' direction; with h = 2.5 and
            // SoldanSaga, son lies 15 and mer 7.5 to the right of the mark.
            Vec2 son = IsaretNok + new Vec2(6 * h * s, 0), mer = IsaretNok + new Vec2(3 * h * s, 0);
            d.AddLine(IsaretNok, son).Layer = lay;
            // A weld counts as two-sided only when a2main is above zero, and DisableSymetric keeps
            // the single symbol even then.
            bool ikiTaraf = !DisableSymetric && weldType.a2main > 0;
            // y = -h draws the symbol under the reference line; the second pass with +h mirrors
            // the same shape above it.
            foreach (double y in ikiTaraf ? new[] { -h, h } : new[] { -h })
                switch (weldType.WeldType1)
                {
                    // Butt: two uprights h/4 either side of the middle, each h tall.
                    case WeldType.Butt:
                        d.AddLine(mer + new Vec2(-h / 4, 0), mer + new Vec2(-h / 4, y)).Layer = lay;
                        d.AddLine(mer + new Vec2(h / 4, 0), mer + new Vec2(h / 4, y)).Layer = lay;
                        break;
                    // Single: a V with arms from the middle on the line out to h/2 either side at
                    // height y, so it opens away from the line.
                    case WeldType.Single:
                        d.AddLine(mer, mer + new Vec2(-h / 2, y)).Layer = lay;
                        d.AddLine(mer, mer + new Vec2(h / 2, y)).Layer = lay;
                        break;
                    // Every other kind, fillet included, gets a closed right triangle with a
                    // vertical leg h at the middle and a horizontal leg h toward +X, whatever s
                    // is.
                    default:
                        d.PoliLines.Add(new[] { mer, mer + new Vec2(0, y), mer + new Vec2(h, 0) }, true).Layer = lay;
                        break;
                }
            // The size shown is FilletSizeValue when positive, otherwise a1main; Math.Round rounds
            // a midpoint to even, so a1main = 4.25 prints a4.2.
            double a = weldType.FilletSizeValue > 0 ? weldType.FilletSizeValue : weldType.a1main;
            // Math.Min takes the reference line's left end whichever way the line runs; the text
            // starts h/4 inside that end, with its bottom h below the line.
            Text t = d.AddText(new Vec2(Math.Min(IsaretNok.X, son.X) + h / 4, IsaretNok.Y - h), "a" + Math.Round(a, 1));
            t.TextStyle = o.ds.txtKucuk;
            t.Height = (float)h;
            t.Just = Text.Justify.BottomLeft;
            t.Layer = lay;
            // The all-around circle is centred on the mark, where the arrows and reference line
            // meet, with radius h/3.
            if (WeldAllAround)
                d.Circles.Add(IsaretNok, h / 3).Layer = lay;
        }
		/// <summary>
		/// Two welds have the same mark when their kind and size are the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KaynakTipAyni(Weld weld1, Weld weld2)
        {
            // All four values must be exactly equal, so two fillets of one size differ when only
            // one of them has a second throat a2main.
            return weld1.WeldType1 == weld2.WeldType1 && weld1.FilletSizeValue == weld2.FilletSizeValue && weld1.a1main == weld2.a1main && weld1.a2main == weld2.a2main;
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
            // Every out point is assigned default before returning, as C# requires out parameters
            // to be set on each path.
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
            // Both out values come back as zero for any input.
            MaxDik = 0; YonIzd = 0;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static PoliLine ZigZagEkle(Vec2 p0, Vec2 p1, float Gen, AllEntityCollections AEC, Layer layer)
        {
            return null;
        }
    }
}
