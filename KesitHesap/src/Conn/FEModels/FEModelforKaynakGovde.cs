

namespace KesitHesap.Conn.FEModels
{
    /// <summary>Bu birleşim yatay kesen profili ve kolonu dikkate alarak bir model oluşturur ve bu modelden sonuç alır
    /// Birleşemden elde edilen kuvvetlerin anlamı, profilin birintiği noktadaki iç kuvvetlerdir!
    /// </summary>
    public class
    KaynakGovdeFESAB:
        FESablon
    {
        // Ortak dayanım çözümlerinden veri aktarılması
        public double SagMesnetYer;

        public double SolMesnetYer;

        public double UstLevhaYer;

        public double AltLevhaYer;

        public bool ProfilSureklilikSaglaniyor;

        internal KolonKirisFESAB.ModelHatalari ModelHata;

        public double tKolonEtKal;

        /// <summary>
        /// Gerilmelerdeki eğilme momenti gerilmesinin elemanların uçlarındaki gerilmelere kıyasla ne kadar uzakta hesaplandığını belirtir.
        /// O kadar uzaktan hesaplandığı için gerilmelerin yükseltilmesi gerekmektedir.
        /// 1 den büyük bir değer alır, minimum değer alacağı durum 1 olur.
        /// Eğer gerilme elemanların ortasındaki noktalardan hesaplansaydı bu değer gene 1 olurdu.
        /// </summary>
        public double GerilmeNoktasiOrtalamaUzakligi;

        // Ortak dayanım çözümlerinden veri aktarılması. Son

        internal KesitHesap.Conn.Temp.LevhaDayanim LevhDay;

        /// <summary>
        /// Tol and MaxMeshGen are public and static. One value is shared by every KaynakGovdeFESAB,
        /// and any code can change it for all models built afterwards.
        /// </summary>
        public static double
            Tol;

        public static double
            MaxMeshGen;

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void BuildModel(nDocument.DocBase dbase,
            FESablon.BuildModelInfo mi)
        {
        }

        /// <summary>
        /// Kombinasyon içeren bir listeden gelen yüklemelerin grup bilgilerini kullanarak
        /// her bir yük grubunu SonluEleman.FrameElement'a atar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void AssignLoadsToFE(System.Collections.Generic.List<
            AyniTasarimBase.KuvvetGrup> LComb, nDocument.DocBase dbase)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Tahkik(nDocument.DocBase dbase)
        {
            return default(bool);
        }

        /// <summary>
        /// The return type is spelled FESablon.FELinkGoster because inside this class the bare name
        /// means the private nested FELinkGoster, which hides the inherited one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override FESablon.FELinkGoster PrepFELink()
        {
            return default(FESablon.FELinkGoster);
        }

        /// <summary>
        /// The static constructor runs once, before the type is first used. Tol therefore starts at
        /// 0.02 and MaxMeshGen at 0.03 unless something reassigns them later.
        /// </summary>
        static KaynakGovdeFESAB()
        {
            Tol = 0.02;
            MaxMeshGen = 0.03;
        }

        /// <summary>
        /// Result record of the weld-body check. GuvKats, SigMax and ThoMax are float, with about 7
        /// significant digits.
        /// </summary>
        internal class KaynakGovdeSonFE :
            SablonSonuc
        {
            internal float GuvKats;

            internal float SigMax;

            internal float ThoMax;

            internal override double GuvenlikKats
            {
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                get
                {
                    return default(double);
                }
            }

            internal override ConnectionGeneral.Yetersiz Yet
            {
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                get
                {
                    return default(ConnectionGeneral.Yetersiz);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static
                System.Collections.Generic.List<string>
                Aciklama(Genel.Bir b, int EkKarakterNo)
            {
                return default(System.Collections.Generic.List<string>);
            }

            /// <summary>
            /// Static, so table headers can be built without a result instance. It takes the same
            /// EkKarakterNo argument as Aciklama.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string[] BaslikBuff(int EkKarakterNo)
            {
                return default(string[]);
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override string[] GovdeBuff(Genel.Bir b)
            {
                return default(string[]);
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public KaynakGovdeSonFE()
            {
            }
        }

        /// <summary>
        /// Private nested class that hides FESablon.FELinkGoster inside KaynakGovdeFESAB. Code
        /// outside the class reaches it only through the base type.
        /// </summary>
        private class FELinkGoster :
            FESablon.FELinkGoster
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FELinkGoster(SonluEleman.FEModel f)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void RunCommand(nDocument.DocObject.LinkInfo lnk,
                int PartClick, nDocument.DocBase doc, object dview,
                object formdoc)
            {
            }
        }
    }
}
