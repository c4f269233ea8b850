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

        /// <summary>
        /// Aynı tasarımı hesaba katarak check işlemlerini yapar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void RunChecks(ConnectionGeneral.PreCalcData PreCalc,
            nDocument.DocBase dbase)
        {
        }

        /// <summary>
        /// FEBesten bilgi çeker, eğer FE'de sorun varsa bu connection ile FE arasındaki sorun üzerine tahkikat yapar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAyniTasarResults(object son)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.Generic.List<string>
            TabloCikti(
            ConnectionGeneral.CiktiTip Flag,
            nDocument.DocObject.Table tab,
            ref int SatKul)
        {
            return default(System.Collections.Generic.List<string>);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ZENTEZO.Structures.StructureElements.Frames.Frame[] Columns()
        {
            return default(ZENTEZO.Structures.StructureElements.Frames.Frame[]);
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
        internal ConnectionCF2(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }
    }

}
