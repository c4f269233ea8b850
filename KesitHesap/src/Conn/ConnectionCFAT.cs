/*
 * Checks a column base. RunChecks takes the first column of the detail and gets that column's end
 * forces under the connection's combinations. It checks the anchors, plate bending and concrete
 * with TempBulonHes and the column-to-plate weld with KayGenMukavemet. It then sets the failure
 * flags and lowers the safety factor to the smallest ratio. The summaries are kept in tbob and
 * kob, which TabloCikti reads, so RunChecks has to run before a row can be written. ConnectionCF1
 * and ConnectionCF2 add only constructors.
 */
using System.Linq;
namespace KesitHesap.Conn
{
    /// <summary>
    /// Base for the column-base connections checked under a shared design. ConnectionCF1 and
    /// ConnectionCF2 derive from it and add no members, so they differ from it only by type.
    /// </summary>
    internal class
    ConnectionCFAT:
        ConnectionGeneral,
        IConnectionAyniTasar
    {
        internal ConnectionCFAT(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        private AyniTasarimBase tasarim;

        private KesitHesap.Conn.FEModels.TemelFESAB.SonucTemel Sonuc;

        private AyniTasarimBase.FroceFrame[] forceFrames;

        private FEModels.FESablon.BuildModelInfo modelInfo;

        /// <summary>
        /// The getter returns null whatever was assigned, and the setter keeps nothing, so tasar
        /// never reads back a set value.
        /// </summary>
        public AyniTasarimBase tasar
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(AyniTasarimBase);
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private Temp.TempBulonHes.OnemliBilgiler tbob;
        private Temp.KayGenMukavemet.OnemliBilgiler kob;

        /// <summary>
        /// Aynı tasarımı hesaba katarak check işlemlerini yapar.
        /// The column's foot forces, under the connection combinations, on the base plate: its
        /// anchors, its bending and the concrete under it (TempBulonHes), and the column's welds
        /// on it (KayGenMukavemet).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void RunChecks(ConnectionGeneral.PreCalcData PreCalc,
            nDocument.DocBase dbase)
        {
            // A direct cast, so a detail that is not a ConnectionCFBase throws here instead of
            // giving null.
            var cnn = (ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase)conn;
            // Only the first column is checked. Columns() returns an empty array rather than null,
            // so FirstOrDefault yields null when there are none.
            var kolon = Columns().FirstOrDefault();
            // kolon?.Section is null both when there is no column and when the column has no
            // section, so either case stops here, as does an empty anchor array.
            if (kolon?.Section == null || cnn.BasePlate == null || cnn.Anchors.Length == 0)
            {
                // A base whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            // ucTesir receives the column's end forces for the combinations in OutComb; the other
            // out value is discarded.
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(kolon, conn, out _, out Tesir[] ucTesir);
            StandartBaslik(dbase, OutComb, "CFAT");
            // With no end forces the bolt calculation is skipped, and tbh stays null, so it takes
            // the same path as a null result from StandartCalc.
            var tbh = ucTesir == null ? null : Temp.TempBulonHes.StandartCalc(false, false, kolon, null, conn, cnn.BasePlate, null, null, 0, true, false, true, PreCalc, out _, out _, dbase);
            if (tbh == null)
            {
                yet |= Yetersiz.Bilinmeyen;
                // From GenerateConnCalc dbase is null, so this message is written only when a
                // document is passed, as in ShowRes.
                dbase?.Add(Localize("Kolonun analiz sonucu yok", "The column has no analysis results"));
                return;
            }
            // Without an anchor concrete element, the default concrete material is used.
            var beton = cnn.AnchorConcreteElement?.Material ?? ZENTEZO.Structures.DefaultMaterials.defaultconcretematerial;
            // The concrete's height times width is divided by 1e6, e.g. 500 and 600 give 0.3; with
            // no concrete the value passed is 0.
            tbh.BetonAta(beton, cnn.concrete == null ? 0 : cnn.concrete.Height * cnn.concrete.Width / 1e6);
            // The concrete is assigned first, the checks run next, and only then is the summary
            // taken into tbob, so it holds the checked values.
            tbh.RunChecks();
            tbob = new Temp.TempBulonHes.OnemliBilgiler(tbh);
            tbh.CiktiOlus(null, dbase);
            // `as` binds tighter than ??, so the order is plate material, then column material if
            // it is a FrameSteelMaterial, then S235 with fy 235 and fu 360.
            var celik = cnn.BasePlate.PlateMaterial ?? kolon.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };
            // Only the first weld whose welded part is the base plate is used.
            var kaynak = cnn.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().FirstOrDefault(w => w.WeldedPart == cnn.BasePlate);
            // Thickness and fillet size are divided by 1000, e.g. 20 becomes 0.02. With no
            // matching weld the fillet size is 0.
            kob = new Temp.KayGenMukavemet(kolon, cnn.BasePlate.Thickness / 1000, (kaynak?.FilletSizeValue ?? 0) / 1000, celik).RunChecks(OutComb, ucTesir, kolon, dbase);
            // Each ratio below 1 adds its own bit, so several shortfalls can show at once.
            if (tbob.GKBulonDeger < 1) yet |= Yetersiz.Ankraj;
            if (tbob.GKLevhaDeger < 1) yet |= Yetersiz.Levha;
            if (tbob.GKBetonDeger < 1) yet |= Yetersiz.Beton;
            // A null kob sets no weld flag.
            if (kob != null && kob.GKKaynak < 1) yet |= Yetersiz.Kaynak;
            // A missing weld result passes +∞, which can never lower the minimum; ratios 1.4, 0.9
            // and 2.1 with no weld give 0.9.
            GuvenlikKatsayisiAyarla(tbob.GKBulonDeger, tbob.GKLevhaDeger, tbob.GKBetonDeger, kob?.GKKaynak ?? float.PositiveInfinity);
        }

        /// <summary>
        /// FEBesten bilgi çeker, eğer FE'de sorun varsa bu connection ile FE arasındaki sorun üzerine tahkikat yapar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAyniTasarResults(object son)
        {
        }

        /// <summary>
        /// A row is added only when RunChecks got as far as tbob. Without a weld result, four null
        /// cells take the weld columns. SatKul goes up by one for each row written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.Generic.List<string>
            TabloCikti(
            ConnectionGeneral.CiktiTip Flag,
            nDocument.DocObject.Table tab,
            ref int SatKul)
        {
            // The table of the bases: its head, then a row a base (the governing combinations).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(Temp.TempBulonHes.OnemliBilgiler.BaslikBuff(0)).Concat(Temp.KayGenMukavemet.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (tbob != null) { tab.Add(new[] { Name }.Concat(tbob.GovdeBuff(null)).Concat(kob?.GovdeBuff(null) ?? new string[4]).ToArray()); SatKul++; }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ZENTEZO.Structures.StructureElements.Frames.Frame[] Columns()
        {
            // Gives an empty array when conn is not a ConnectionCFBase or its Columns is null, so
            // callers need not test for null.
            return (conn as ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase)?.Columns ?? new ZENTEZO.Structures.StructureElements.Frames.Frame[0];
        }

        public AyniTasarimBase.FroceFrame[] ForceFrames
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(AyniTasarimBase.FroceFrame[]);
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public KesitHesap.Conn.FEModels.FESablon.BuildModelInfo ModelInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(KesitHesap.Conn.FEModels.FESablon.BuildModelInfo
                    );
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public System.Collections.Generic.List<CombEk> CombUse
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(System.Collections.Generic.List<CombEk>);
            }
        }

        public ZENTEZO.Structures.Connections.DetailBase StaConn
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(ZENTEZO.Structures.Connections.DetailBase);
            }
        }
    }

    /// <summary>
    /// Adds nothing to ConnectionCFAT. Any difference in behaviour has to come from code that tests
    /// the runtime type.
    /// </summary>
    internal class ConnectionCF1 :
        ConnectionCFAT
    {
        internal ConnectionCF1(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }
    }

    /// <summary>
    /// Like ConnectionCF1, this is a distinct type that has only the inherited members.
    /// </summary>
    internal class ConnectionCF2 :
        ConnectionCFAT
    {
        /// <summary>
        /// GenerateConnCalc creates this type for a Foundations.ConnectionCF2 detail, just as it
        /// creates ConnectionCF1 for ConnectionCF1.
        /// </summary>
        internal ConnectionCF2(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }
    }

}
