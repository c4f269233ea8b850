using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using nDocument;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Conn.Temp
{
    /// <summary>
    /// Web plate (fin plate) check: a plate welded to a support (a column or a main beam) and
    /// bolted to a beam's web carries the beam's end forces. In the plate's plane, u along the
    /// beam and v along its depth (kN, m): the bolts take N, V3 and the moment of V3 about the
    /// weld, elastically about their centre (EN 1993-1-8 Table 3.4, shear and bearing on the plate
    /// and the web), the welds along the plate's edge on the support take them per length (4.5.3.2)
    /// and the plate's section there σ and τ (EN 1993-1-1 6.2.1).
    /// </summary>
    internal class GovdeLevhasi : TempBirlBase
    {
        internal class BagliAktarim
        {
            internal PartPlate Levha;
        }

        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            internal string Komb;
            internal float FBulon, GKBulon, GKKaynak, GKLevha;

            internal OnemliBilgiler(GovdeLevhasi hesap) : base(hesap) { }

            internal float GuvenlikKats => Math.Min(GKBulon, Math.Min(GKKaynak, GKLevha));

            internal static string[] BaslikBuff() => new[] { DesignMap.Localize("Kombinasyon", "Combination"), DesignMap.Localize("Bulon kuvveti (kN)", "Bolt force (kN)"), DesignMap.Localize("Bulon", "Bolt"), DesignMap.Localize("Kaynak", "Weld"), DesignMap.Localize("Levha", "Plate") };

            internal override string[] GovdeBuff(Bir b) => new[] { Komb, FBulon.ToString("0.##"), GKBulon.ToString("0.###"), GKKaynak.ToString("0.###"), GKLevha.ToString("0.###") };
        }

        readonly PartPlate Levha;
        readonly BoltLinear Bulon;
        /// <summary>Bolt places about their centre, the weld's distance from it (along u), the plate's height and thickness, the weld's throat and lines.</summary>
        readonly Vec2[] BulonYer;
        readonly double e, hp, t, a;
        readonly int nKaynak;
        internal readonly FuncConn.BoltAraChck BaraLevha, BaraGovde;
        internal readonly BulonDayanim BulDay;
        internal readonly KaynakGerilmeDayanim KayDay;
        internal readonly LevhaDayanim LevDay;
        /// <summary>The plate's block tearing resistance (kN) under the bolts' eccentric force.</summary>
        readonly double Yirtilma;

        /// <summary>
        /// The plate welded to Mesnet and bolted to Kiris's web by Bulon.
        /// </summary>
        internal GovdeLevhasi(Frame Kiris, Frame Mesnet, PartPlate Levha, BoltLinear Bulon, Weld Kaynak)
        {
            this.Levha = Levha;
            this.Bulon = Bulon;
            Vector3d u = Kiris.DirectionX, v = Kiris.DirectionZ;
            var bolts = Bulon.AllBolts.Count > 0 ? Bulon.AllBolts.Select(b => b.Point).ToArray() : new[] { Bulon.Point };
            var c = bolts.Aggregate(new Vector3d(0, 0, 0), (s, p) => s + p) * (1.0 / bolts.Length);
            Vec2 Duz(Vector3d p) => new Vec2((p - c).Dot(u) / 1000, (p - c).Dot(v) / 1000);
            BulonYer = bolts.Select(Duz).ToArray();
            var cev = Levha.PlatePoints.Select(q => Duz(Levha.Position + Levha.ConvertPoint_2d_to_3d(q))).ToArray();
            // The weld runs along the plate's edge nearer the support's axis.
            double destek = Duz(Mesnet.Start).X, umin = cev.Min(p => p.X), umax = cev.Max(p => p.X);
            bool sol = Math.Abs(destek - umin) < Math.Abs(destek - umax);
            e = sol ? -umin : umax;
            hp = cev.Max(p => p.Y) - cev.Min(p => p.Y);
            t = Levha.Thickness / 1000;
            // The web between the flanges, from the beam's end.
            double tw = Kiris.Section.tw / 1000, hw = (Kiris.Height - 2 * Kiris.Section.tfs) / 2000;
            double ka = Duz(Kiris.DrawStart).X, kb = Duz(Kiris.DrawEnd).X;
            var govde = new[] { new Vec2(ka, -hw), new Vec2(kb, -hw), new Vec2(kb, hw), new Vec2(ka, hw) };
            double d0 = (Bulon.BoltAssembly?.GetBolt("M" + Bulon.Diameter)?.CutDiameter ?? Bulon.Diameter + 2) / 1000;
            BaraLevha = new FuncConn.BoltAraChck(Bulon, BulonYer, Math.Min(t, tw), d0, null, false, cev, Vec2.VecY, Levha);
            BaraGovde = new FuncConn.BoltAraChck(Bulon, BulonYer, Math.Min(t, tw), d0, null, false, govde, Vec2.VecY, Kiris);
            var lm = Malzeme(Levha.PlateMaterial ?? Kiris.Material as FrameSteelMaterial);
            var km = Malzeme(Kiris.Material as FrameSteelMaterial);
            // Bearing is the smaller on the plate and on the web: each with its own edges.
            var bl = new EC_Func.BulonDayanimEN90(Bulon, false, BaraLevha, new[] { (float)t }, new[] { 1 }, new[] { lm.fu * 1000 });
            var bg = new EC_Func.BulonDayanimEN90(Bulon, false, BaraGovde, new[] { (float)tw }, new[] { 1 }, new[] { km.fu * 1000 });
            BulDay = bl.KesmeKap() <= bg.KesmeKap() ? bl : bg;
            // The support's face: its flange where the beam comes along its depth, else its web.
            double tDestek = Math.Abs(Kiris.DirectionX.Dot(Mesnet.DirectionZ)) > 0.7 ? Mesnet.Section.tfs : Mesnet.Section.tw;
            a = (Kaynak?.FilletSizeValue > 0 ? Kaynak.FilletSizeValue : FuncConn.KaynKalMax1((float)Math.Min(Levha.Thickness, tDestek))) / 1000;
            nKaynak = 2;
            KayDay = new EC_Func.KaynakDayanimEC(lm, true);
            LevDay = new EC_Func.LevhaDayanimEC(lm, (float)t);
            // The block between the bolts and the plate's free edge across the force, from the
            // plate's end to the farthest bolt row along it: shear along the bolt line nearest
            // the weld, tension from it to the free edge.
            double tol = d0 / 2, ic = sol ? BulonYer.Min(p => p.X) : BulonYer.Max(p => p.X), serbest = sol ? umax : umin;
            int Sira(IEnumerable<double> x) { var l = x.OrderBy(y => y).ToList(); return 1 + l.Zip(l.Skip(1), (y0, y1) => y1 - y0).Count(f => f > tol); }
            int sira = Sira(BulonYer.Select(p => p.Y)), sutun = Sira(BulonYer.Select(p => p.X));
            double boy = Math.Min(cev.Max(p => p.Y) - BulonYer.Min(p => p.Y), BulonYer.Max(p => p.Y) - cev.Min(p => p.Y));
            double Anv = t * (boy - (sira - 0.5) * d0), Ant = t * (Math.Abs(serbest - ic) - (sutun - 0.5) * d0);
            Yirtilma = FuncConn.BoltAraChck.TearingResistance(Anv, Ant, new Vec2f(lm.fy * 1000, lm.fu * 1000)).Y;
        }

        /// <summary>
        /// The plate of cnn's joint welded to Mesnet and bolted to Kiris's web, under Kiris's end
        /// forces in the joint (as TesIs takes them, where given): its spacings, then its checks;
        /// cnn's flags and safety factor from them. Null where the beam has no forces.
        /// </summary>
        internal static OnemliBilgiler Kontrol(ConnectionGeneral cnn, Frame Kiris, Frame Mesnet, PartPlate Levha, BoltLinear Bulon, DocBase dbase, string DebugIsaret, TesirIslem TesIs = null)
        {
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(Kiris, cnn.conn, out _, out Tesir[] ucTesir);
            cnn.StandartBaslik(dbase, OutComb, DebugIsaret);
            var hes = new GovdeLevhasi(Kiris, Mesnet, Levha, Bulon, cnn.conn.Welds.OfType<Weld>().FirstOrDefault(w => w.WeldedPart == Levha));
            hes.KonstKontrol(cnn, dbase);
            if (ucTesir == null)
            {
                // Without the beam's forces the joint is not checked.
                cnn.yet |= ConnectionGeneral.Yetersiz.Bilinmeyen;
                dbase?.Add(DesignMap.Localize("Kirişin analiz sonucu yok", "The beam has no analysis results"));
                return null;
            }
            if (TesIs != null) ucTesir = ucTesir.Select(TesIs.Apply).ToArray();
            var ob = hes.RunChecks(OutComb, ucTesir, Kiris, dbase);
            if (ob == null) return null;
            if (ob.GKBulon < 1) cnn.yet |= ConnectionGeneral.Yetersiz.Bulon;
            if (ob.GKKaynak < 1) cnn.yet |= ConnectionGeneral.Yetersiz.Kaynak;
            if (ob.GKLevha < 1) cnn.yet |= ConnectionGeneral.Yetersiz.Levha;
            cnn.GuvenlikKatsayisiAyarla(ob.GKBulon, ob.GKKaynak, ob.GKLevha);
            return ob;
        }

        static FrameSteelMaterial Malzeme(FrameSteelMaterial m) => m ?? new FrameSteelMaterial("S235") { fy = 235, fu = 360 };

        /// <summary>
        /// The checks under each combination of the beam's end forces (kN, kNm by load case); the
        /// row of the combination that governs.
        /// </summary>
        internal OnemliBilgiler RunChecks(CombHolder OutComb, Tesir[] KirisUcTesir, Frame Kiris, DocBase dbase)
        {
            OnemliBilgiler enk = null;
            double Ip = BulonYer.Sum(p => p.X * p.X + p.Y * p.Y);
            int n = BulonYer.Length;
            foreach (var cmb in OutComb.Combs)
            {
                float StrtGpUzak = 0;
                var T = cmb.Res(KirisUcTesir, Kiris, ref StrtGpUzak);
                double N = Math.Abs(T.N), V = Math.Abs(T.V3), M = Math.Abs(T.M2) + V * e;
                // The most loaded bolt, the forces' signs taken to add.
                double Fb = BulonYer.Max(p => Math.Sqrt(Math.Pow(N / n + (Ip > 0 ? M * Math.Abs(p.Y) / Ip : 0), 2) + Math.Pow(V / n + (Ip > 0 ? M * Math.Abs(p.X) / Ip : 0), 2)));
                // Per length of the welds along the plate's height, and on the plate's section there.
                double qPar = V / (nKaynak * hp), qDik = N / (nKaynak * hp) + 6 * M / (nKaynak * hp * hp);
                float sig = (float)(N / (hp * t) + 6 * M / (t * hp * hp)), tho = (float)(V / (hp * t));
                var ob = new OnemliBilgiler(this)
                {
                    Komb = cmb.ToString(),
                    FBulon = (float)Fb,
                    GKBulon = BulDay.GuvShear(cmb, (float)Fb),
                    GKKaynak = (float)KayDay.GK_KoseKaynak(cmb, qPar / a, qDik / a),
                    GKLevha = Math.Min(LevDay.GK_BasTho(cmb, sig, 0, tho), EC_Func.Oran(Yirtilma, V)),
                };
                if (dbase != null)
                {
                    dbase.Add(DesignMap.Localize("{0}: N = {1:0.##} kN, V = {2:0.##} kN, M = {3:0.###} kNm", "{0}: N = {1:0.##} kN, V = {2:0.##} kN, M = {3:0.###} kNm", ob.Komb, N, V, M));
                    BulDay.CiktiOlus(null, dbase, 0, ob.FBulon, ob.GKBulon);
                    KayDay.CiktiOlus(null, dbase, cmb, qPar / a, qDik / a / Math.Sqrt(2), qDik / a / Math.Sqrt(2));
                    LevDay.CiktiOlustur(dbase, null, cmb, sig, tho);
                    FuncConn.BoltAraChck.TearingResistance(dbase, false, Yirtilma);
                }
                if (enk == null || ob.GuvenlikKats < enk.GuvenlikKats) enk = ob;
            }
            return enk;
        }

        /// <summary>
        /// The bolts' spacings and the weld's throat against the code's limits (EN 1993-1-8
        /// Table 3.3, 4.5.2: a ≥ 3 mm, at most 0.7 t).
        /// </summary>
        internal void KonstKontrol(ConnectionGeneral cnn, DocBase dbase)
        {
            AraKontrol(cnn, Bulon, dbase, BaraLevha, BaraGovde);
            if (a < FuncConn.KayKalMin1)
                cnn.KonstriktifHataIslem(DesignMap.Localize("Kaynak kalınlığı a = {0:0.#} mm < 3 mm", "Weld throat a = {0:0.#} mm < 3 mm", a * 1000), dbase);
        }

        /// <summary>
        /// A bolt group's spacings on its plates against EN 1993-1-8 Table 3.3, those of the first
        /// plate written where one of them falls outside.
        /// </summary>
        internal static void AraKontrol(ConnectionGeneral cnn, BoltLinear Bulon, DocBase dbase, params FuncConn.BoltAraChck[] Bara)
        {
            var yet = ConnectionGeneral.Yetersiz.None;
            foreach (var b in Bara) b.YetAta(ref yet);
            if (yet != ConnectionGeneral.Yetersiz.None)
            {
                var BaraLevha = Bara[0];
                BaraLevha.FindKenarUzak(out float e1, out float e2, out float p1, out float p2);
                var mm = FuncConn.BoltAraChck.BoldMinMaxAra(Bulon, BaraLevha.DiameterFull, BaraLevha.tmin);
                cnn.KonstriktifHataIslem(DesignMap.Localize("Bulon aralıkları (EN 1993-1-8 Tablo 3.3): e1 = {0:0.#}, e2 = {1:0.#}, p1 = {2:0.#}, p2 = {3:0.#} mm; en az e = {4:0.#}, p1 = {5:0.#}, p2 = {6:0.#} mm",
                    "Bolt spacings (EN 1993-1-8 Table 3.3): e1 = {0:0.#}, e2 = {1:0.#}, p1 = {2:0.#}, p2 = {3:0.#} mm; least e = {4:0.#}, p1 = {5:0.#}, p2 = {6:0.#} mm",
                    e1 * 1000, e2 * 1000, Math.Min(p1, 1e6f) * 1000, Math.Min(p2, 1e6f) * 1000, mm[0].X * 1000, mm[0].Y * 1000, mm[0].Z * 1000), dbase);
            }
        }
    }
}
