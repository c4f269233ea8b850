using System;
using System.Collections.Generic;
using System.Linq;
using nDrawing;
using YapiCizim;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Metraj
{
    /// <summary>
    /// The part lists of the drawings. It reads YapiCizim's ElemanAltMetraj, an internal class of
    /// this assembly, so it is built here and not in the Metraj part.
    /// </summary>
    internal class MetrajYonet
    {
        /// <summary>
        /// The mark a part is listed under: its part name, else its section's name; a single
        /// footing its name, else TK and the number of its size among the structure's footings.
        /// </summary>
        internal static string PozIsim(object eleman)
        {
            string isim = (eleman as IDrawingPart)?.Naming?.PartNameDisplay;
            if (!string.IsNullOrWhiteSpace(isim)) return isim;
            if (eleman is FoundationSingle tem)
            {
                if (!string.IsNullOrWhiteSpace(tem.Name)) return tem.Name;
                if (tem.Structure == null) return NamingPrefixOptions.FoundationSinglePrefix;
                TemelCizim.TekTemGrp(tem.Structure, null, false, null, null, out List<FoundationSingle> tems, out _, out List<List<int>> grup, out _, null);
                return NamingPrefixOptions.FoundationSinglePrefix + (grup.FindIndex(g => g.Contains(tems.IndexOf(tem))) + 1);
            }
            return (eleman as Frame)?.Section?.SectionName ?? eleman?.GetType().Name;
        }

        /// <summary>
        /// Saves the structure's part list as text (WPFDrawer.ListeKaydet): its steel members, then
        /// its connections' parts and bolts; with AyriDosya the connections' in a file of their own
        /// beside DosyaIsim (its name ending "_BIRLESIM"). A version that is not full (TamSur
        /// false) lists HNMax marks at most.
        /// </summary>
        internal static void ListeKaydet(string DosyaIsim, bool AyriDosya, string FirmaIsim, bool TamSur, int HNMax, ZENTEZO.Structures.Structure str)
        {
            List<object> cubuklar = str.GetSteelFrames().Select(s => (object)s.frame).ToList();
            List<object> parcalar = str.Connections.SelectMany(c => c.JointParts.Cast<object>().Concat(c.Bolts)).Distinct().ToList();
            if (AyriDosya)
                Yaz(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(DosyaIsim)), System.IO.Path.GetFileNameWithoutExtension(DosyaIsim) + "_BIRLESIM" + System.IO.Path.GetExtension(DosyaIsim)), parcalar);
            Yaz(DosyaIsim, AyriDosya ? cubuklar : cubuklar.Concat(parcalar));

            // One line a mark with its count (a bolt group's bolts), profile, length in mm and
            // weight in kg, and the total.
            void Yaz(string dosya, IEnumerable<object> elemanlar)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder().AppendLine(FirmaIsim).AppendLine("POZ\tADET\tPROFİL\tBOY (mm)\tAĞIRLIK (kg)");
                double toplam = 0;
                foreach (var g in elemanlar.Select(e => (Satir: TabloPoz3_15.Satir(e, str.Density), Adet: (e as BoltConnector)?.BoltsPositions?.Length ?? 1))
                    .GroupBy(s => (s.Satir.Poz, s.Satir.Profil, s.Satir.Boy)).OrderBy(g => g.Key.Poz).Take(TamSur ? int.MaxValue : HNMax))
                {
                    double agirlik = g.Sum(s => s.Satir.Agirlik * s.Adet);
                    if (!double.IsNaN(agirlik)) toplam += agirlik;
                    sb.AppendLine(string.Join("\t", g.Key.Poz, g.Sum(s => s.Adet), g.Key.Profil, g.Key.Boy, double.IsNaN(agirlik) ? "-" : agirlik.ToString("0.0")));
                }
                System.IO.File.WriteAllText(dosya, sb.AppendLine("TOPLAM\t\t\t\t" + toplam.ToString("0.0")).ToString(), System.Text.Encoding.UTF8);
            }
        }

        /// <summary>
        /// The part table: one row per mark (POZ) with its count, profile, length and weight, and
        /// a total row; counts are multiplied by the copies drawn (KopyaSa).
        /// </summary>
        internal class TabloPoz3_15
        {
            readonly ElemanAltMetraj Metraj;

            internal TabloPoz3_15(ElemanAltMetraj Metraj)
            {
                this.Metraj = Metraj;
            }

            /// <summary>
            /// One part: mark, profile, length in mm (a member's between its end cuts), weight of one
            /// piece in kg (NaN when it is not known). Members are in their structure's length unit
            /// (mm when they have none), connection parts in mm.
            /// </summary>
            internal static (string Poz, string Profil, double Boy, double Agirlik) Satir(object eleman, double yogunluk = double.NaN)
            {
                switch (eleman)
                {
                    case Frame f:
                        double m = f.Structure?.LengthScale ?? 0.001;
                        return (PozIsim(f), f.Section?.SectionName ?? "", Math.Round(f.CutLength * m * 1000), (f.FrameDesign?.CrossSectionArea ?? double.NaN) * f.CutLength * m * m * m * yogunluk);
                    case PartPlate p:
                        Vector2d[] c = p.GetNotChamferedPoints() ?? new Vector2d[0];
                        double alan = 0, enX = 0, enY = 0;
                        for (int i = 0; i < c.Length; i++)
                            alan += c[i].X * c[(i + 1) % c.Length].Y - c[(i + 1) % c.Length].X * c[i].Y;
                        if (c.Length > 0)
                        {
                            enX = c.Max(v => v.X) - c.Min(v => v.X);
                            enY = c.Max(v => v.Y) - c.Min(v => v.Y);
                        }
                        return (PozIsim(p), "PL" + Math.Round(p.Thickness) + "x" + Math.Round(Math.Min(enX, enY)), Math.Round(Math.Max(enX, enY)), Math.Abs(alan) / 2 * p.Thickness * 1e-9 * yogunluk);
                    case BoltConnector b:
                        return (PozIsim(b), "M" + Math.Round(b.Diameter), Math.Round(b.Length), double.NaN);
                    case FoundationSingle t:
                        // Its size (mm) and its concrete's weight: the blocks' and the sloped
                        // part's (prismoid) volume in m³ times the unit weight (kN/m³) over g.
                        double s = t.Structure?.LengthScale ?? 0.001, hacim = t.GetSegments().Sum(k => Math.Abs((k.Outline[1] - k.Outline[0]).Cross(k.Outline[3] - k.Outline[0]).Length) * k.Height);
                        if (t.GetSlope() is var (alt, ust))
                        {
                            double a1 = (alt[1] - alt[0]).Length, b1 = (alt[3] - alt[0]).Length, a2 = (ust[1] - ust[0]).Length, b2 = (ust[3] - ust[0]).Length;
                            hacim += (ust[0].Z - alt[0].Z) / 6 * (a1 * b1 + a2 * b2 + (a1 + a2) * (b1 + b2));
                        }
                        return (PozIsim(t), Math.Round(t.Bx * s * 1000) + "x" + Math.Round(t.By * s * 1000) + "x" + Math.Round(t.H * s * 1000), 0, hacim * s * s * s * t.Material.BirimHacimAgırlık / ZENTEZO.FiniteElements.Calculate.Gravity * 1000);
                    default:
                        return (PozIsim(eleman), "", 0, double.NaN);
                }
            }

            /// <summary>
            /// Draws the table with its top right corner at (x, y), on the part-list layer with the
            /// small text style of the drawing when it has them.
            /// </summary>
            internal void Ciz(AllEntityCollections d, double x, double y)
            {
                Layer lay = d.Format.GetLayerByName("Metraj");
                TextStyle tst = d.TextStyles["Kucuk"] ?? d.TextStyles[0];
                DrawingUtulities.Table tablo = new DrawingUtulities.Table(lay, tst, d);
                tablo.Add("POZ", "ADET", "PROFİL", "BOY (mm)", "AĞIRLIK (kg)");
                double toplam = 0;
                foreach (var g in Metraj.Elemanlar.Select(e => Satir(e, Metraj.Yapi?.Density ?? double.NaN)).GroupBy(s => (s.Poz, s.Profil, s.Boy)).OrderBy(g => g.Key.Poz))
                {
                    int adet = g.Count() * Math.Max(1, Metraj.KopyaSa);
                    double agirlik = g.First().Agirlik * adet;
                    if (!double.IsNaN(agirlik)) toplam += agirlik;
                    tablo.Add(g.Key.Poz, adet.ToString(), g.Key.Profil, g.Key.Boy.ToString(), double.IsNaN(agirlik) ? "-" : agirlik.ToString("0.0"));
                }
                tablo.Add("TOPLAM", "", "", "", toplam.ToString("0.0"));
                tablo.Finish(x, y);
            }
        }
    }
}
