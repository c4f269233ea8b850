using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using nDocument;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Conn.Temp
{
    /// <summary>
    /// Weld group strength of a welded member end: fillet welds all round the member's section on
    /// the plate it stands on (an I section's flanges on both faces and its web on both sides,
    /// another section's outline), in the section's axes u along its height and v along its width
    /// (kN, m). N and the moments give the force per throat area across the plate's face at each
    /// weld's ends, elastically over the group; the welds along u take V3, those along v V2, as
    /// τ∥; each end by the directional method (EN 1993-1-8 4.5.3.2).
    /// </summary>
    internal class KayGenMukavemet : TempBirlBase
    {
        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            internal string Komb;
            internal float Sig, Tho, GKKaynak;

            internal OnemliBilgiler(KayGenMukavemet hesap) : base(hesap) { }

            internal static string[] BaslikBuff() => new[] { DesignMap.Localize("Kaynak kombinasyonu", "Weld combination"), DesignMap.Localize("σ (MPa)", "σ (MPa)"), DesignMap.Localize("τ∥ (MPa)", "τ∥ (MPa)"), DesignMap.Localize("Kaynak", "Weld") };

            internal override string[] GovdeBuff(Bir b) => new[] { Komb, (Sig / 1000).ToString("0.##"), (Tho / 1000).ToString("0.##"), GKKaynak.ToString("0.###") };
        }

        internal readonly List<KaynakBurulHes.Kaynak> Kaynaklar = new List<KaynakBurulHes.Kaynak>();
        /// <summary>The group's throat area, its second moments about v (Iu: ∫u² dA) and u, and the areas of the welds along u and along v.</summary>
        internal readonly double A, Iu, Iv, Au, Av;
        internal readonly KaynakGerilmeDayanim KayDay;

        /// <summary>
        /// The welds round Cubuk's section on a plate tLevha thick (m), each of throat a where
        /// given, else the largest, 0.7 of the thinner part it joins.
        /// </summary>
        internal KayGenMukavemet(Frame Cubuk, double tLevha, double a, FrameSteelMaterial mat)
        {
            double h = Cubuk.Height / 1000, b = Cubuk.Width / 1000, tf = Cubuk.Section.tfs / 1000, tw = Cubuk.Section.tw / 1000;
            double Bogaz(double t) => a > 0 ? a : FuncConn.KaynKalMax1((float)Math.Min(t, tLevha));
            void Ekle(double u1, double v1, double u2, double v2, double t) => Kaynaklar.Add(new KaynakBurulHes.Kaynak { YerI = new Vec2(u1, v1), YerJ = new Vec2(u2, v2), Kalinlik = Bogaz(t) });
            if (Cubuk.Section is WideFlangeSection)
            {
                double hi = h / 2 - tf;
                foreach (int s in new[] { -1, 1 })
                {
                    Ekle(s * h / 2, -b / 2, s * h / 2, b / 2, tf);
                    Ekle(s * hi, -b / 2, s * hi, -tw / 2, tf);
                    Ekle(s * hi, tw / 2, s * hi, b / 2, tf);
                    Ekle(-hi, s * tw / 2, hi, s * tw / 2, tw);
                }
            }
            else
            {
                double t = Math.Max(tf, tw);
                foreach (int s in new[] { -1, 1 })
                {
                    Ekle(s * h / 2, -b / 2, s * h / 2, b / 2, t);
                    Ekle(-h / 2, s * b / 2, h / 2, s * b / 2, t);
                }
            }
            foreach (var k in Kaynaklar)
            {
                Vec2 p = k.YerI, q = k.YerJ;
                double L = Math.Sqrt((q.X - p.X) * (q.X - p.X) + (q.Y - p.Y) * (q.Y - p.Y)), dA = k.Kalinlik * L;
                A += dA;
                Iu += dA * (p.X * p.X + p.X * q.X + q.X * q.X) / 3;
                Iv += dA * (p.Y * p.Y + p.Y * q.Y + q.Y * q.Y) / 3;
                if (Math.Abs(q.X - p.X) > Math.Abs(q.Y - p.Y)) Au += dA; else Av += dA;
            }
            KayDay = new EC_Func.KaynakDayanimEC(mat, true);
        }

        /// <summary>
        /// The welds under each combination of the member's end forces (by load case); the row of
        /// the combination that governs.
        /// </summary>
        internal OnemliBilgiler RunChecks(CombHolder OutComb, Tesir[] UcTesir, Frame Cubuk, DocBase dbase)
        {
            OnemliBilgiler enk = null;
            foreach (var cmb in OutComb.Combs)
            {
                float StrtGpUzak = 0;
                var T = cmb.Res(UcTesir, Cubuk, ref StrtGpUzak);
                OnemliBilgiler ob = null;
                foreach (var k in Kaynaklar)
                {
                    double tho = Math.Abs(k.YerJ.X - k.YerI.X) > Math.Abs(k.YerJ.Y - k.YerI.Y) ? Math.Abs(T.V3) / Au : Math.Abs(T.V2) / Av;
                    foreach (var p in new[] { k.YerI, k.YerJ })
                    {
                        double sig = Math.Abs(T.N) / A + Math.Abs(T.M2) * Math.Abs(p.X) / Iu + Math.Abs(T.M3) * Math.Abs(p.Y) / Iv;
                        float gk = (float)KayDay.GK_KoseKaynak(cmb, tho, sig);
                        if (ob == null || gk < ob.GKKaynak) ob = new OnemliBilgiler(this) { Komb = cmb.ToString(), Sig = (float)sig, Tho = (float)tho, GKKaynak = gk };
                    }
                }
                if (ob == null) continue;
                if (dbase != null)
                {
                    dbase.Add(DesignMap.Localize("Kaynaklar: Aw = {0:0.#} mm², Iu = {1:0.#} cm⁴, Iv = {2:0.#} cm⁴", "Welds: Aw = {0:0.#} mm², Iu = {1:0.#} cm⁴, Iv = {2:0.#} cm⁴", A * 1e6, Iu * 1e8, Iv * 1e8));
                    KayDay.CiktiOlus(null, dbase, cmb, ob.Tho, ob.Sig / Math.Sqrt(2), ob.Sig / Math.Sqrt(2));
                }
                if (enk == null || ob.GKKaynak < enk.GKKaynak) enk = ob;
            }
            return enk;
        }
    }
}
