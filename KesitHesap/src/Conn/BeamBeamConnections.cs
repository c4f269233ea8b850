using Genel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using nDocument;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using KesitHesap.Conn.Temp;
using CoreApi;

namespace KesitHesap.Conn
{
    #region BeamBeamSpliceEndPlate
    /// <summary>
    /// Kiris Gidon Plakasi Bitisme Admin
    /// </summary>
    class BeamBeamSpliceEndPlate : ConnectionGeneral
    {
        internal BeamBeamSpliceEndPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.TempBulonHes.OnemliBilgiler abOB;
        deprecated_AlinKaynak.OnemliBilgiler akOB;
        Temp.KayGenMukavemet.OnemliBilgiler kayOB;

        /// <summary>
        /// The two beams whose end plates (EndPlate1, EndPlate2) are bolted together: the
        /// secondary beams of a double end plate, a splice's Beam2 then Beam1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Frame[] Beams()
        {
            switch (conn)
            {
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBolt s: return new[] { s.Beam2, s.Beam1 };
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltGusset s: return new[] { s.Beam2, s.Beam1 };
                default: var c = (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleEndPlate)conn; return new[] { c.SubBeam1, c.SubBeam2 };
            }
        }

        /// <summary>
        /// The end plates on Beams() in their order, and the bolts through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle[] Levhalar(out BoltFrameEndPlate bulon)
        {
            switch (conn)
            {
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBolt s: bulon = s.Bolt; return new[] { s.EndPlate1, s.EndPlate2 };
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltGusset s: bulon = s.Bolt; return new[] { s.EndPlate1, s.EndPlate2 };
                default: var c = (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleEndPlate)conn; bulon = c.Bolt; return new[] { c.EndPlate1, c.EndPlate2 };
            }
        }

        /// <summary>
        /// Each beam's end forces, under the connection combinations, on its end plate bolted to
        /// the other beam's (TempBulonHes with the contact on that plate: the bolts in tension and
        /// shear, the plate's bending, the contact's bearing) and on its welds round its section
        /// on the plate (KayGenMukavemet); the governing beam's rows kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            var kirisler = Beams();
            var levhalar = Levhalar(out var bulon);
            if (bulon == null || kirisler.Any(k => k?.Section == null) || levhalar.Any(l => l == null))
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            abOB = null; kayOB = null;
            for (int i = 0; i < 2; i++)
            {
                var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(kirisler[i], conn, out _, out Tesir[] ucTesir);
                StandartBaslik(dbase, OutComb, "BeamBeamSpliceEndPlate");
                var tbh = ucTesir == null ? null : TempBulonHes.StandartCalc(false, false, kirisler[i], kirisler[1 - i], conn, levhalar[i], null, null, 0, true, true, true, PreCalc, out _, out _, dbase);
                if (tbh == null)
                {
                    yet |= Yetersiz.Bilinmeyen;
                    dbase?.Add(Localize("Kirişin analiz sonucu ya da bulonu yok", "The beam has no analysis results or no bolts"));
                    return;
                }
                var celik = levhalar[i].PlateMaterial ?? kirisler[i].Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };
                tbh.CelikTemas(levhalar[1 - i].PlateMaterial ?? celik);
                tbh.RunChecks();
                var ob = new TempBulonHes.OnemliBilgiler(tbh);
                tbh.CiktiOlus(null, dbase);
                var kaynak = conn.Welds.OfType<Weld>().FirstOrDefault(w => w.WeldedPart == levhalar[i]);
                var kay = new KayGenMukavemet(kirisler[i], levhalar[i].Thickness / 1000, (kaynak?.FilletSizeValue ?? 0) / 1000, celik).RunChecks(OutComb, ucTesir, kirisler[i], dbase);
                if (ob.GKBulonDeger < 1) yet |= Yetersiz.Bulon;
                if (ob.GKLevhaDeger < 1 || ob.GKBetonDeger < 1) yet |= Yetersiz.Levha;
                if (kay != null && kay.GKKaynak < 1) yet |= Yetersiz.Kaynak;
                GuvenlikKatsayisiAyarla(ob.GKBulonDeger, ob.GKLevhaDeger, ob.GKBetonDeger, kay?.GKKaynak ?? float.PositiveInfinity);
                if (abOB == null || System.Math.Min(ob.GKBulonDeger, ob.GKLevhaDeger) < System.Math.Min(abOB.GKBulonDeger, abOB.GKLevhaDeger)) abOB = ob;
                if (kay != null && (kayOB == null || kay.GKKaynak < kayOB.GKKaynak)) kayOB = kay;
            }
        }

        /// <summary>
        /// SatKul is passed by ref, so the caller sees any change this method makes to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing beam's combinations).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(TempBulonHes.OnemliBilgiler.BaslikBuff(0)).Concat(KayGenMukavemet.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (abOB != null) { tab.Add(new[] { Name }.Concat(abOB.GovdeBuff(null)).Concat(kayOB?.GovdeBuff(null) ?? new string[4]).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion BeamBeamSpliceEndPlate

    #region BeamBeamStiffenerEndPlate
    /// <summary>
    /// Kiris - Kiris Birlesimi [ Gidonlu Uc Levha - Simetrik De#gil
    /// </summary>
    class BeamBeamStiffenerEndPlate : ConnectionGeneral
    {
        internal BeamBeamStiffenerEndPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.TempBulonHes.OnemliBilgiler obBul;
        float KayGovSaklaGK;

        /// <summary>
        /// All six values are out parameters, so each is assigned on every return path, including
        /// when Kolonlu or Bulonlu come back false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Frames(out bool Kolonlu, out bool Bulonlu, out Frame MainBeam, out Frame AlinKiris,
                out ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle Alinlevha,
                out ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle AlinlevhaArkaKaynak)
        {
            Kolonlu = false;
            Bulonlu = false;
            MainBeam = default; ;
            AlinKiris = default; ;
            Alinlevha = default;
            AlinlevhaArkaKaynak = default;
            // The beam's end plate and, where the plate it is bolted to is welded on, that one;
            // the column-to-beam end plates are checked as this one with the column behind.
            switch (conn)
            {
                case ZENTEZO.Structures.Connections.BeamBeam.BeamBeamStiffenerEndPlate c:
                    MainBeam = c.MainBeam; AlinKiris = c.SubBeam; Alinlevha = c.EndPlate; AlinlevhaArkaKaynak = c.EndPlateMainFull; Bulonlu = c.BoltEndPlate != null;
                    break;
                case ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 c:
                    Kolonlu = true; MainBeam = c.Column; AlinKiris = c.Beam; Alinlevha = c.EndPlate; Bulonlu = c.BoltEndPlate != null;
                    break;
                case ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam2 c:
                    Kolonlu = true; MainBeam = c.Column; AlinKiris = c.Beam; Alinlevha = c.BeamBottomPlate; AlinlevhaArkaKaynak = c.ColumnEndPlate; Bulonlu = c.BoltEndPlate != null;
                    break;
            }
        }

        byte SAVEKonstHata;

        Temp.KayGenMukavemet.OnemliBilgiler kayOB;

        /// <summary>
        /// The beam's end forces, under the connection combinations, on its end plate bolted to
        /// the steel behind it (TempBulonHes with the contact on that steel: the bolts in tension
        /// and shear, the plate's bending, the contact's bearing) and on the beam's welds round its
        /// section on the plate (KayGenMukavemet).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            Frames(out bool Kolonlu, out bool Bulonlu, out Frame MainBeam, out Frame AlinKiris, out var Alinlevha, out var AlinlevhaArkaKaynak);
            if (!Bulonlu || Alinlevha == null || AlinKiris?.Section == null || MainBeam?.Section == null)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(AlinKiris, conn, out _, out Tesir[] ucTesir);
            StandartBaslik(dbase, OutComb, "BeamBeamStiffenerEndPlate");
            var tbh = ucTesir == null ? null : TempBulonHes.StandartCalc(false, false, AlinKiris, MainBeam, conn, Alinlevha, null, null, 0, !Kolonlu, false, true, PreCalc, out _, out _, dbase);
            if (tbh == null)
            {
                yet |= Yetersiz.Bilinmeyen;
                dbase?.Add(Localize("Kirişin analiz sonucu ya da bulonu yok", "The beam has no analysis results or no bolts"));
                return;
            }
            var celik = Alinlevha.PlateMaterial ?? AlinKiris.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };
            tbh.CelikTemas(AlinlevhaArkaKaynak?.PlateMaterial ?? MainBeam.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? celik);
            tbh.RunChecks();
            obBul = new TempBulonHes.OnemliBilgiler(tbh);
            tbh.CiktiOlus(null, dbase);
            var kaynak = conn.Welds.OfType<Weld>().FirstOrDefault(w => w.WeldedPart == Alinlevha);
            kayOB = new KayGenMukavemet(AlinKiris, Alinlevha.Thickness / 1000, (kaynak?.FilletSizeValue ?? 0) / 1000, celik).RunChecks(OutComb, ucTesir, AlinKiris, dbase);
            if (obBul.GKBulonDeger < 1) yet |= Yetersiz.Bulon;
            if (obBul.GKLevhaDeger < 1 || obBul.GKBetonDeger < 1) yet |= Yetersiz.Levha;
            if (kayOB != null && kayOB.GKKaynak < 1) yet |= Yetersiz.Kaynak;
            GuvenlikKatsayisiAyarla(obBul.GKBulonDeger, obBul.GKLevhaDeger, obBul.GKBetonDeger, kayOB?.GKKaynak ?? float.PositiveInfinity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing combinations).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(TempBulonHes.OnemliBilgiler.BaslikBuff(0)).Concat(KayGenMukavemet.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (obBul != null) { tab.Add(new[] { Name }.Concat(obBul.GovdeBuff(null)).Concat(kayOB?.GovdeBuff(null) ?? new string[4]).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion

    #region BeamBeamDoubleFinMoment
    class BeamBeamDoubleFinMoment : ConnectionGeneral
    {
        internal BeamBeamDoubleFinMoment(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.BaslikLevhasi.OnemliBilgiler bb1OB;
        Temp.BaslikLevhasi.OnemliBilgiler bb2OB;
        Temp.GovdeLevhasi.OnemliBilgiler gb1OB;
        Temp.GovdeLevhasi.OnemliBilgiler gb2OB;
        Temp.KayGenMukavemet.OnemliBilgiler[] akOB;

        /// <summary>
        /// Each secondary beam's end: its fin plate on the main beam takes its shear (GovdeLevhasi
        /// under V alone), the top plate across the main beam its moment and half its N
        /// (BaslikLevhasi), the bottom flange bearing on the main beam.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            var c = (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleFinMoment)conn;
            var kirisler = new[] { c.SubBeam1, c.SubBeam2 };
            var levhalar = new[] { c.ShearPlate1, c.ShearPlate2 };
            if (c.MainBeam?.Section == null || kirisler.Any(k => k?.Section == null) || levhalar.Any(l => l == null) || c.PlateTop == null)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            var govde = new TesirIslem(new TesirIslem.Carp(0, 1, 1, 1, 0, 1));
            var gb = new GovdeLevhasi.OnemliBilgiler[2];
            var bb = new BaslikLevhasi.OnemliBilgiler[2];
            for (int i = 0; i < 2; i++)
            {
                var bulon = conn.Connectors.OfType<BoltLinear>().Concat(conn.Parts.OfType<BoltLinear>()).FirstOrDefault(b => b.ConnectedPart.Contains(levhalar[i]));
                if (bulon == null) { yet |= Yetersiz.Bilinmeyen; return; }
                gb[i] = GovdeLevhasi.Kontrol(this, kirisler[i], c.MainBeam, levhalar[i], bulon, dbase, "BeamBeamDoubleFinMoment", govde);
                var bas = new BaslikLevhasi(kirisler[i], conn, PreCalc, 0, 0, 0, kirisler[i]);
                bas.RunChecks(false, kirisler[i], null, TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(kirisler[i], conn));
                bas.CiktiOlus(null, dbase);
                bb[i] = new BaslikLevhasi.OnemliBilgiler(bas);
                if (bas.GKLevha < 1) yet |= Yetersiz.Levha;
                if (bas.GKKaynak < 1) yet |= Yetersiz.Kaynak;
                GuvenlikKatsayisiAyarla(bas.GKLevha, bas.GKKaynak);
            }
            gb1OB = gb[0]; gb2OB = gb[1]; bb1OB = bb[0]; bb2OB = bb[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // A row a secondary beam: its fin plate's and its top plate's governing rows.
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(GovdeLevhasi.OnemliBilgiler.BaslikBuff()).Concat(BaslikLevhasi.OnemliBilgiler.BaslikBuff()).ToArray());
            else
                foreach (var (g, b) in new[] { (gb1OB, bb1OB), (gb2OB, bb2OB) })
                    if (g != null && b != null) { tab.Add(new[] { Name }.Concat(g.GovdeBuff(null)).Concat(b.GovdeBuff(null)).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion

    #region BeamBeamFinPlate
    class BeamBeamFinPlate : ConnectionGeneral
    {
        internal BeamBeamFinPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.GovdeLevhasi.OnemliBilgiler tgbOB;
        deprecated_AlinKaynak.OnemliBilgiler takOB;

        /// <summary>
        /// The secondary beam's end forces on its fin plate, welded to the main beam (or its end
        /// plate) and bolted to its web (GovdeLevhasi).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            FrameUse(out Frame beam, out Frame mainframe, out PartPlate EndPlate);
            var c = (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate)conn;
            if (c.ShearPlate == null || c.BoltWeb == null || beam?.Section == null || mainframe?.Section == null)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            tgbOB = GovdeLevhasi.Kontrol(this, beam, mainframe, c.ShearPlate, c.BoltWeb, dbase, "BeamBeamFinPlate");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame beam, out Frame mainframe, out PartPlate EndPlate)
        {
            var c = (ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate)conn;
            beam = c.SubBeam;
            mainframe = c.MainBeam;
            EndPlate = c.EndPlate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing combination).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(GovdeLevhasi.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (tgbOB != null) { tab.Add(new[] { Name }.Concat(tgbOB.GovdeBuff(null)).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion BeamBeamFinPlate

    #region PurlinConnectionAngle
    class PurlinConnectionAngle : ConnectionGeneral
    {
        internal PurlinConnectionAngle(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.AlinBulon2B.OnemliBilgiler ab2aOB; Temp.TempKaynakHes.OnemliBilgiler khOB;
        /// <summary>
        /// SablonHata is const, so its value 1 is compiled into each use in this class.
        /// </summary>
        const int SablonHata = 1;

        /// <summary>
        /// The purlin's end forces (kN) on the joint: the bolts through its web and the angles
        /// take N and V3 in shear (one plane a side where the angles stand on both sides of the
        /// web, the whole force bearing on the web) and V2 in tension, shared evenly (EN 1993-1-8
        /// Table 3.4), their spacings first (Table 3.3) on the web, from the purlin's end and over
        /// its depth; the angles' welds on the main frame (each angle's auto weld: its throat along
        /// its length, on one or both sides) the whole end force (TempKaynakHes).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            if (!Frames(out Frame MainFrame, out Frame[] SubFrames, out double PartMinThickness, out BoltLinear[] BltSubFrame, out PartAngleAsık[] AciMainFrame))
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            // Each purlin (two on the double angle joint, each on its own bolt through the angle)
            // on its bolts; the angles' welds take the purlins' end forces together.
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(SubFrames[0], conn, out _, out Tesir[] ucTesir);
            StandartBaslik(dbase, OutComb, "PurlinConnectionAngle");
            var ucTesirler = SubFrames.Select((f, i) => i == 0 ? ucTesir : TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(f, conn, out _, out Tesir[] t) == null ? null : t).ToArray();
            var s235 = new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };
            double kesme = (conn as ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle)?.IsTwoSideAngle ?? (conn as ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt)?.IsTwoSideAngle ?? false ? 2 : 1;
            var BulDaylar = new EC_Func.BulonDayanimEN90[SubFrames.Length];
            var nler = new int[SubFrames.Length];
            for (int i = 0; i < SubFrames.Length; i++)
            {
                var SubFrame1 = SubFrames[i];
                var pm = SubFrame1.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? s235;
                var bolts = BltSubFrame[i].AllBolts;
                var uc = SubFrame1.StartPoint.Distance(BltSubFrame[i].AllBolts[0].Point) < SubFrame1.EndPoint.Distance(BltSubFrame[i].AllBolts[0].Point) ? SubFrame1.StartPoint : SubFrame1.EndPoint;
                var yer = bolts.Select(b => new Vec2(System.Math.Abs((b.Point - uc).Dot(SubFrame1.DirectionX)) / 1000, (b.Point - uc).Dot(SubFrame1.DirectionZ) / 1000)).ToArray();
                double h = SubFrame1.Height / 2000, tw = SubFrame1.Section.tw / 1000;
                nler[i] = yer.Length;
                var cevre = new[] { new Vec2(0, -h), new Vec2(SubFrame1.Length / 1000, -h), new Vec2(SubFrame1.Length / 1000, h), new Vec2(0, h) };
                var b0 = BltSubFrame[i];
                double d0 = (b0.BoltAssembly?.GetBolt("M" + b0.Diameter)?.CutDiameter ?? b0.Diameter + 2) / 1000;
                var bara = new FuncConn.BoltAraChck(b0, yer, System.Math.Min(tw, PartMinThickness), d0, null, false, cevre, Vec2.VecY, SubFrame1);
                BulDaylar[i] = new EC_Func.BulonDayanimEN90(b0, false, bara, new[] { (float)tw, (float)PartMinThickness }, new[] { 1, 2 }, new[] { pm.fu * 1000, pm.fu * 1000 });
                GovdeLevhasi.AraKontrol(this, b0, dbase, bara);
            }
            // The bolted angle joint's angles lay no line: they are as long as the purlin is deep.
            var kh = new TempKaynakHes(AciMainFrame.Select(a => (a.AutoWeldThroat / 1000.0, (a.LineLength > 0 ? a.LineLength : SubFrames[0].Height) / 1000 * (a.AutoWeldBothSides ? 2 : 1))),
                new EC_Func.KaynakDayanimEC(MainFrame.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? s235, true));
            if (ucTesirler.Contains(null))
            {
                yet |= Yetersiz.Bilinmeyen;
                dbase?.Add(Localize("Aşığın analiz sonucu yok", "The purlin has no analysis results"));
                return;
            }
            ab2aOB = null; khOB = null;
            foreach (var cmb in OutComb.Combs)
            {
                double Fkaynak = 0;
                for (int i = 0; i < SubFrames.Length; i++)
                {
                    float StrtGpUzak = 0;
                    var T = cmb.Res(ucTesirler[i], SubFrames[i], ref StrtGpUzak);
                    var BulDay = BulDaylar[i];
                    double n = nler[i], Fv = System.Math.Sqrt(T.N * T.N + T.V3 * T.V3) / n, Ft = System.Math.Abs(T.V2) / n;
                    var ab = new AlinBulon2B.OnemliBilgiler(null) { Komb = cmb.ToString(), Ft = (float)Ft, Fv = (float)Fv };
                    ab.GKBulon = System.Math.Min(BulDay.GuvTensionShear(cmb, ab.Ft, (float)(Fv / kesme)), BulDay.GuvShearOnlyPlate(cmb, ab.Fv));
                    if (dbase != null)
                    {
                        dbase.Add(DesignMap.Localize("{0}: N = {1:0.##} kN, V2 = {2:0.##} kN, V3 = {3:0.##} kN; aşık gövdesinden {4} bulon, {5} kesme yüzeyli", "{0}: N = {1:0.##} kN, V2 = {2:0.##} kN, V3 = {3:0.##} kN; {4} bolts through the purlin's web, {5} shear planes", cmb.ToString(), T.N, T.V2, T.V3, n, kesme));
                        BulDay.CiktiOlus(null, dbase, ab.Ft, ab.Fv, ab.GKBulon);
                    }
                    Fkaynak += System.Math.Sqrt(T.N * T.N + T.V2 * T.V2 + T.V3 * T.V3);
                    if (ab2aOB == null || ab.GKBulon < ab2aOB.GKBulon) ab2aOB = ab;
                }
                var kb = kh.RunChecks(cmb, Fkaynak, dbase);
                if (khOB == null || kb.GKKaynak < khOB.GKKaynak) khOB = kb;
            }
            if (ab2aOB == null) return;
            if (ab2aOB.GKBulon < 1) yet |= Yetersiz.Bulon;
            if (khOB.GKKaynak < 1) yet |= Yetersiz.Kaynak;
            GuvenlikKatsayisiAyarla(ab2aOB.GKBulon, khOB.GKKaynak);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // A row a joint: its bolts' and its welds' governing combinations.
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(AlinBulon2B.OnemliBilgiler.BaslikBuff()).Concat(TempKaynakHes.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (ab2aOB != null) { tab.Add(new[] { Name }.Concat(ab2aOB.GovdeBuff(null)).Concat(khOB.GovdeBuff(null)).ToArray()); SatKul++; }
            return null;
        }

        /// <summary>
        /// The joint's main frame and purlin, its angles' least thickness (m), the bolts through
        /// the purlin's web and the angles welded on the main frame; false where they are not made.
        /// </summary>
        bool Frames(out Frame MainFrame, out Frame[] SubFrames, out double PartMinThickness, out BoltLinear[] BltSubFrame, out PartAngleAsık[] AciMainFrame)
        {
            // The angle joint, the bolted angle joint (its two angles and their bolt rows through
            // the purlin's web) and the double angle joint (one angle, a bolt through each purlin).
            switch (conn)
            {
                case ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle c:
                    (MainFrame, SubFrames, AciMainFrame, BltSubFrame) = (c.MainFrame, new[] { c.SubFrame }, new[] { c.angel, c.angel2 }, new BoltLinear[] { c.Bolt }); break;
                case ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt c:
                    (MainFrame, SubFrames, AciMainFrame, BltSubFrame) = (c.MainFrame, new[] { c.SubFrame }, new[] { c.angel, c.angel2 }, new BoltLinear[] { c.Bolt }); break;
                default:
                    var d = (ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleAngle)conn;
                    (MainFrame, SubFrames, AciMainFrame, BltSubFrame) = (d.MainFrame, new[] { d.SubFrame1, d.SubFrame2 }, new[] { d.angel2 }, new BoltLinear[] { d.BoltSub1, d.BoltSub2 }); break;
            }
            AciMainFrame = AciMainFrame.Where(a => a?.Section != null).ToArray();
            PartMinThickness = AciMainFrame.Length > 0 ? AciMainFrame.Min(a => a.Section.T) / 1000 : 0;
            return MainFrame != null && SubFrames.All(f => f?.Section != null) && AciMainFrame.Length > 0 && BltSubFrame.All(b => b?.AllBolts.Count > 0 && b.Diameter > 0);
        }
    }
    #endregion PurlinConnectionAngle

    #region  ConnectionAngelAngel
    /// <summary>
    /// Rüzgar Bağlantısı [ Stated in Drawings ]
    /// </summary>
    class ConnectionAngelAngel : ConnectionGeneral
    {
        internal ConnectionAngelAngel(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.AlinBulon2B.OnemliBilgiler ab2bOB;
        Temp.GovdeLevhasi.OnemliBilgiler[] gbOB;

        /// <summary>
        /// Each beam's end forces on its two clip angles (AciKontrol).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            FrameUse(out Frame Beam1, out Frame Beam2, out Frame mainframe);
            var c = (ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAngelAngel)conn;
            var ciftler = new[] { (Beam1, c.angel1left, c.angel1right, c.bolt_gövde1, c.bolt_gövde_ana1), (Beam2, c.angel2left, c.angel2right, c.bolt_gövde2, c.bolt_gövde_ana2) };
            if (mainframe?.Section == null || ciftler.Any(k => k.Item1?.Section == null || k.Item2 == null || k.Item3 == null || k.Item4 == null || k.Item5 == null || k.Item2.Height <= 0 || k.Item4.Diameter <= 0 || k.Item5.Diameter <= 0))
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            ab2bOB = null;
            gbOB = ciftler.Select(k => AciKontrol(this, k.Item1, mainframe, k.Item2, k.Item4, k.Item5, dbase, "ConnectionAngelAngel", ref ab2bOB)).ToArray();
        }

        /// <summary>
        /// The bolts' places on an angle's leg (m, u across the leg, v along the angle's height):
        /// where the group is laid out its own, else its bolts in a line over the angle's height
        /// at its edge distance from the angle's ends and side; the leg's outline.
        /// </summary>
        static Vec2[] AciBulonYer(PartClipAngle Aci, BoltLinear Bulon, out Vec2[] Cevre)
        {
            double h = Aci.Height / 1000, e1 = Aci.EdgeDistance1 / 1000, e2 = Aci.EdgeDistance2 / 1000;
            Cevre = new[] { new Vec2(0, 0), new Vec2(2 * e2, 0), new Vec2(2 * e2, h), new Vec2(0, h) };
            int n = Bulon.AllBolts.Count > 0 ? Bulon.AllBolts.Count : System.Math.Max(1, Bulon.N);
            return Enumerable.Range(0, n).Select(i => new Vec2(e2, n == 1 ? h / 2 : e1 + i * (h - 2 * e1) / (n - 1))).ToArray();
        }

        /// <summary>
        /// A beam's end forces (kN) on its two clip angles (EN 1993-1-8 Table 3.4), their bolts'
        /// spacings first (Table 3.3): the bolts through the angles and the web in double shear
        /// under N, V and the moment V e of V, taken at the column's face, about their centre e
        /// from it (the most loaded bolt bearing on the web, and half of it on each angle; half on
        /// each shear plane); the bolts of the two outstanding legs on the column (a pattern on
        /// each) under N and V shared evenly (AlinBulon2B), bearing on the column's face; where the
        /// angles have a section, their legs in shear over their height and their block tearing
        /// (3.10.2: shear along the web bolts' line, tension from it to the leg's toe).
        /// </summary>
        internal static Temp.GovdeLevhasi.OnemliBilgiler AciKontrol(ConnectionGeneral cnn, Frame Kiris, Frame Kolon, PartClipAngle Aci, BoltLinear Govde, BoltLinear Ana, DocBase dbase, string DebugIsaret, ref AlinBulon2B.OnemliBilgiler AnaOB)
        {
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(Kiris, cnn.conn, out _, out Tesir[] ucTesir);
            cnn.StandartBaslik(dbase, OutComb, DebugIsaret);
            var s235 = new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };
            var km = Kiris.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? s235;
            var am = Aci.Material ?? km;
            var cm = Kolon.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? s235;
            // The angle's thickness where it has a section; without one only the web and the column bear.
            float ta = (float)(Aci.PartFrame?.Section?.tw ?? 0);
            float tw = (float)Kiris.Section.tw, tKolon = (float)(System.Math.Abs(Kiris.DirectionX.Dot(Kolon.DirectionZ)) > 0.7 ? Kolon.Section.tfs : Kolon.Section.tw);
            EC_Func.BulonDayanimEN90 Dayanim(BoltLinear b, float t, float fu, out FuncConn.BoltAraChck bara)
            {
                var yer = AciBulonYer(Aci, b, out Vec2[] cev);
                double d0 = (b.BoltAssembly?.GetBolt("M" + b.Diameter)?.CutDiameter ?? b.Diameter + 2) / 1000;
                bara = new FuncConn.BoltAraChck(b, yer, System.Math.Min(t, ta > 0 ? ta : t) / 1000, d0, null, false, cev, Vec2.VecY, Aci);
                var kal = new List<float> { t / 1000 }; var nt = new List<int> { 1 }; var fus = new List<float> { fu * 1000 };
                if (ta > 0) { kal.Add(ta / 1000); nt.Add(Govde == b ? 2 : 1); fus.Add(am.fu * 1000); }
                return new EC_Func.BulonDayanimEN90(b, false, bara, kal, nt, fus);
            }
            var gDay = Dayanim(Govde, tw, km.fu, out var gBara);
            var aDay = Dayanim(Ana, tKolon, cm.fu, out var aBara);
            GovdeLevhasi.AraKontrol(cnn, Govde, dbase, gBara);
            GovdeLevhasi.AraKontrol(cnn, Ana, dbase, aBara);
            if (ucTesir == null)
            {
                cnn.yet |= Yetersiz.Bilinmeyen;
                dbase?.Add(Localize("Kirişin analiz sonucu yok", "The beam has no analysis results"));
                return null;
            }
            var yer = AciBulonYer(Aci, Govde, out Vec2[] cevre);
            int n = yer.Length;
            double xc = yer.Average(p => p.X), yc = yer.Average(p => p.Y), Ip = yer.Sum(p => (p.X - xc) * (p.X - xc) + (p.Y - yc) * (p.Y - yc));
            var ab2 = new AlinBulon2B(aDay, new AlinBulon2B.BulonDizilim { Yerler = AciBulonYer(Aci, Ana, out _).Concat(AciBulonYer(Aci, Ana, out _)).ToList() });
            var LevDay = ta > 0 ? new EC_Func.LevhaDayanimEC(am, ta) : null;
            // Both angles' blocks, one bolt line on each.
            double d0g = gBara.DiameterFull, boy = System.Math.Min(cevre.Max(p => p.Y) - yer.Min(p => p.Y), yer.Max(p => p.Y) - cevre.Min(p => p.Y));
            double Yirtilma = ta > 0 ? 2 * FuncConn.BoltAraChck.TearingResistance(ta / 1000 * (boy - (n - 0.5) * d0g), ta / 1000 * (cevre.Max(p => p.X) - yer.Max(p => p.X) - 0.5 * d0g), new Vec2f(am.fy * 1000, am.fu * 1000)).Y : 0;
            Temp.GovdeLevhasi.OnemliBilgiler enk = null;
            foreach (var cmb in OutComb.Combs)
            {
                float StrtGpUzak = 0;
                var T = cmb.Res(ucTesir, Kiris, ref StrtGpUzak);
                double N = System.Math.Abs(T.N), V = System.Math.Abs(T.V3), M = V * xc;
                double Fb = yer.Max(p => System.Math.Sqrt(System.Math.Pow(N / n + (Ip > 0 ? M * System.Math.Abs(p.Y - yc) / Ip : 0), 2) + System.Math.Pow(V / n + (Ip > 0 ? M * System.Math.Abs(p.X - xc) / Ip : 0), 2)));
                float gk = System.Math.Min(gDay.GuvShearOnlyBold(cmb, (float)(Fb / 2)), gDay.GuvShearOnlyPlate(cmb, (float)Fb));
                float tho = ta > 0 ? (float)(V / (2 * Aci.Height / 1000 * ta / 1000)) : 0;
                if (dbase != null)
                {
                    dbase.Add(DesignMap.Localize("{0}: N = {1:0.##} kN, V = {2:0.##} kN, M = V e = {3:0.###} kNm (e = {4:0.#} mm); gövdeden {5} bulon iki kesme yüzeyli, kolona {6} bulon", "{0}: N = {1:0.##} kN, V = {2:0.##} kN, M = V e = {3:0.###} kNm (e = {4:0.#} mm); {5} bolts through the web in double shear, {6} bolts on the column", cmb.ToString(), N, V, M, xc * 1000, n, 2 * AciBulonYer(Aci, Ana, out _).Length));
                    gDay.CiktiOlus(null, dbase, 0, (float)Fb, gk);
                }
                var ab = ab2.RunChecks(cmb, N, V, dbase);
                if (AnaOB == null || ab.GKBulon < AnaOB.GKBulon) AnaOB = ab;
                var ob = new Temp.GovdeLevhasi.OnemliBilgiler(null)
                {
                    Komb = cmb.ToString(),
                    FBulon = (float)Fb,
                    GKBulon = System.Math.Min(gk, ab.GKBulon),
                    GKKaynak = float.PositiveInfinity,
                    GKLevha = LevDay == null ? float.PositiveInfinity : System.Math.Min(LevDay.CheckShearStress(cmb, tho), EC_Func.Oran(Yirtilma, V)),
                };
                if (dbase != null)
                {
                    if (LevDay == null) dbase.Add(Localize("Korniyerin kesiti yok: kolları denetlenmedi", "The angle has no section: its legs are not checked"));
                    else { LevDay.CiktiOlustur(dbase, null, cmb, 0, tho); FuncConn.BoltAraChck.TearingResistance(dbase, false, Yirtilma); }
                }
                if (enk == null || ob.GuvenlikKats < enk.GuvenlikKats) enk = ob;
            }
            if (enk.GKBulon < 1) cnn.yet |= Yetersiz.Bulon;
            if (enk.GKLevha < 1) cnn.yet |= Yetersiz.Levha;
            cnn.GuvenlikKatsayisiAyarla(enk.GKBulon, enk.GKLevha);
            return enk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame Beam1, out Frame Beam2, out Frame mainframe)
        {
            var c = (ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAngelAngel)conn;
            Beam1 = c.Beam1;
            Beam2 = c.Beam2;
            mainframe = c.Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // A row a beam: its angles' governing combination, and the column bolts' of the joint.
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(GovdeLevhasi.OnemliBilgiler.BaslikBuff()).Concat(AlinBulon2B.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (gbOB != null)
                foreach (var g in gbOB.Where(g => g != null)) { tab.Add(new[] { Name }.Concat(g.GovdeBuff(null)).Concat(ab2bOB?.GovdeBuff(null) ?? new string[4]).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion ConnectionAngelAngel

    #region ConnectionAngel
    class ConnectionAngel : ConnectionGeneral
    {
        internal ConnectionAngel(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        object ab2Hes;
        Temp.GovdeLevhasi.OnemliBilgiler tgbOB;

        /// <summary>
        /// The beam's end forces on its two clip angles on the column (ConnectionAngelAngel's
        /// check of one beam: the web bolts, the left angle's bolts on the column as the right's).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            FrameUse(out Frame Beam, out Frame Column);
            var c = (ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel)conn;
            if (Beam?.Section == null || Column?.Section == null || c.LeftAngle == null || c.BoltWeb == null || c.BoltLeft == null || c.LeftAngle.Height <= 0 || c.BoltWeb.Diameter <= 0 || c.BoltLeft.Diameter <= 0)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            AlinBulon2B.OnemliBilgiler ab = null;
            tgbOB = ConnectionAngelAngel.AciKontrol(this, Beam, Column, c.LeftAngle, c.BoltWeb, c.BoltLeft, dbase, "ConnectionAngel", ref ab);
            ab2Hes = ab;
            if (KirKolAciHatali(Column, Beam))
                KonstriktifHataIslem(Localize("Kiriş kolona dik değil: korniyerler oturmaz", "The beam is not square to the column: the clip angles do not sit"), dbase);
        }

        /// <summary>
        /// The clip angles' legs are square: the beam must come square to the column (within 1°).
        /// This is static so a column and beam pair can be tested without a connection instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KirKolAciHatali(Frame Column, Frame Beam)
        {
            return System.Math.Abs(Column.DirectionX.Dot(Beam.DirectionX)) > System.Math.Sin(System.Math.PI / 180);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame Beam, out Frame Column)
        {
            var c = (ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel)conn;
            Beam = c.FlangeBeam;
            Column = c.FlangeColumnRight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing combination).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(GovdeLevhasi.OnemliBilgiler.BaslikBuff()).Concat(AlinBulon2B.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (tgbOB != null) { tab.Add(new[] { Name }.Concat(tgbOB.GovdeBuff(null)).Concat((ab2Hes as AlinBulon2B.OnemliBilgiler)?.GovdeBuff(null) ?? new string[4]).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion ConnectionAngel
}
