using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using static GenelKesit.Betonarme;
using nDocument;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using StaticFunc;
using static StaticFunc.Section;
using System.Windows.Forms;
using static nDocument.DocObject;


namespace KesitHesap.Conn.Temp
{
    internal partial class TempBulonHes : TempBulonHesGeom
    {
        #region Fields

        /// <summary>
        /// This field is of type BaEzilHesapBilgi. The BaEzilHesapBilgi constructor and
        /// OrtakLevhKAl use the same name for a PartPlate[] parameter; these are different objects.
        /// </summary>
        internal TempBulonHes.BaEzilHesapBilgi BaEzilEngelLevh;
        private FuncConn.BoltAraChck BoltAraChck;
        private object[] mCmbBulLevh_HesapDetay;
        internal CombHolder OutCombColCel;
        internal CombHolder OutCombColBA;
        internal List<TempBulonHes.CombSonuc> CombColCelSon;
        internal List<TempBulonHes.CombSonuc> CombColCelBA;
        private double ConcreteStrength;
        private double ConcreteDesignStrength;
        /// <summary>
        /// This one is float while GKLevha, GKProfil and GKBulon are double. When mixed, a float
        /// widens exactly, not to the decimal it was written as: 1.15f becomes 1.149999976158142.
        /// </summary>
        private float GKBetonEzil;
        private AnkKenetTS500 ankKenet;
        internal double TopKesAlan;
        internal double TopEzilAlan;
        internal double TopEzilAlanEtKal;
        internal bool BAEzilTahkikAtla;
        private double ABulonCalis;
        private double GKLevha;
        private double GKProfil;
        private double GKBulon;
        private BulonBurulmaHesap BulBurul;
        private FuncConn.LevhaGuvenlik levhGuven;
        internal BulonDayanim bulday;
        private int KesKuvBulSa;
        /// <summary>
        /// Both modellers are created only through YieldLineModeller.New&lt;T&gt;, because its
        /// constructor is private.
        /// </summary>
        private TempBulonHes.BulonCompMeth.YieldLineModeller YieldLineAlin;
        private TempBulonHes.BulonCompMeth.YieldLineModeller YieldLineKolon;
        private CombEk mCmbGenel;
        private Tesir tGenel;
        private Tesir tBetonarme;
        private TempBulonHes.CombSonuc csBulLevh;
        private TempBulonHes.CombSonuc csBetonarme;
        private TempBulonHes.CombSonuc csEC;
        /// <summary>
        /// Kept finite on purpose. 1/1e10 = 1e-10, and two such stiffnesses in series give
        /// 1e10·1e10/2e10 = 5e9. With double.PositiveInfinity the same expressions would give 0 and
        /// NaN. Being static rather than const, the value is read at run time.
        /// </summary>
        private static double SonsuzRijit = 1e+10;
        internal TempBulonHes.SingleBoltInfo.Comp7 Comp7KirGuseBas;
        private const int DeneMax = 100;

        #endregion

        #region Bilgi sınıfları

        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            /// <summary>
            /// These three and the ones below are float, while the TempBulonHes fields GKLevha,
            /// GKProfil and GKBulon are double. Copying from those needs an explicit cast and keeps
            /// about 7 significant digits.
            /// </summary>
            internal System.Single GuvenlikKatsHeps;
            private System.Single GKLevha;
            private System.Single GKProfil;
            private System.Single GKBulon;
            string Komb;
            #region Constructors and destructors

            /// <summary>
            /// Every member in this file is marked MethodImplOptions.NoInlining. The JIT never
            /// inlines them, so each keeps its own frame in stack traces. Removing the attribute
            /// changes traces and timing, not results.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OnemliBilgiler(TempBulonHes tbh)
            {
                // Reads tbh.csBulLevh.Komb, so csBulLevh and its Komb must be set on tbh before
                // this object is built; otherwise this line throws NullReferenceException. The
                // label is always taken with StructureLanguage.Turkish.
                Komb = tbh.csBulLevh.Komb.getTip(StructureLanguage.Turkish);
                GKLevha = (float)tbh.GKLevha;
                GKBulon = (float)Math.Min(tbh.GKBulon, tbh.ankKenet?.GuvenlikKats ?? float.PositiveInfinity);
                GKProfil = tbh.GKBetonEzil;
                GuvenlikKatsHeps = System.Math.Min(GKLevha, System.Math.Min(GKBulon, GKProfil));
            }

            internal float GKLevhaDeger => GKLevha;
            internal float GKBulonDeger => GKBulon;
            /// <summary>The concrete's bearing under the plate.</summary>
            internal float GKBetonDeger => GKProfil;
            #endregion

            #region Methods

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string[] BaslikBuff(int EkKarakterNo)
            { return new[] { DesignMap.Localize("Kombinasyon", "Combination"), DesignMap.Localize("Bulon", "Bolt"), DesignMap.Localize("Levha", "Plate"), DesignMap.Localize("Basınç", "Bearing") }; }


            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override string[] GovdeBuff(Bir b)
            { return new[] { Komb, GKBulon.ToString("0.###"), GKLevha.ToString("0.###"), GKProfil.ToString("0.###") }; }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string[] GovdeBuffEmpty()
            { return null; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<string> Aciklama(Bir b, int EkKarakterNo)
            {
                return null;
            }
            #endregion
        }

        internal class Bulon
        {
            internal string AssemblyName;
            internal string MaterialName;
            internal BoltType btype;
            internal System.Single DiameterOne;  //Profildeki delik çapı
            internal System.Single DiameterTwo;  //Ankraj için daha yukarıdaki platedeki delik çapı
            #region Constructors and destructors
            /// <summary>
            /// Copy constructor alongside constructors from BoltLinear, AnchorFoundBasePlate and
            /// AnchorBolt. The same Bulon shape describes both bolts and anchors.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Bulon(Bulon CopyFrom)
            {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Bulon(BoltLinear bl)
            {   }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Bulon(AnchorFoundBasePlate bl)
            {   }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Bulon(AnchorBolt bl)
            {   }
            #endregion

            #region Methods

            /// <summary>
            /// Overload binding: a List or other IList argument binds here. A BoltLinear[] argument
            /// binds to the params overload in normal form, because the identity conversion to the
            /// array beats the conversion to IList. A bare null, or a call with no arguments, is
            /// ambiguous across the overloads and needs a cast.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<Bulon> BoldLst(IList<BoltLinear> Bolds)
            {
                return null;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<Bulon> BoldLst(params BoltLinear[] Bolds)
            {
                return null;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<Bulon> BoldLst(IList<AnchorFoundBasePlate> Bolds)
            {
                return null;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<Bulon> BoldLst(params AnchorFoundBasePlate[] Bolds)
            {
                return null;
            }

            #endregion
        }

        /// <summary>
        /// Bulon ve levha her kombinasyon için gerekli kesme kontrolü
        /// yapıldı ve 1 veya 6 kısımda gerekli diğer hesaplar
        /// yapıldı. Sonucu oluşturan bulon kesmesi ve levhadaki gerilmeleri
        /// gösterir
        /// </summary>
        internal class CombSonuc
        {
            #region Fields
            internal BoltResult[] BulonSonuc;
            internal BoltResult BasincElemaniSonuc0;    //Eğer basınç varsa burası 0 - Ana yönde kontrol hesaplarını yapar
            internal BoltResult BasincElemaniSonuc1;   //Eğer basınç varsa burası 0 - Laterale doğru kontl hesaplr

            internal double TELineer;      //Lineer kontrolde standalon Teta Elastic
            internal double PlateStress;  //Bulonların bağlandığı kesitteki levha yapısı yönünde teorik gerilme
            internal double Moment;
            internal double Axial;
            internal double MjRd, MjRdLevha;   //Bileşen yöntemi: birleşimin ve yalnız alın levhasının moment dayanımı
            internal CombEk Komb;
            private byte ozellik;

            /// <summary>
            /// Çok küçük eksantrisiteler ile kesme elemanı hesaplarını durdurmadan önce
            /// yapar
            /// </summary>
            internal bool KucukEksantrisite
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }


            /// <summary>
            /// Dir&gt;, De&lt; 0
            /// </summary>
            internal bool ProfilSadeceBasinc
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }

            /// <summary>
            /// Eksantrisiteler biri için çok küçük olduğu için diğer yönler için min eksantrisite kullanmıştır.
            /// </summary>
            internal bool MinEksantKullanildi
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }

            internal bool Hatali
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }

            #endregion Fields

            #region Constructors and destructors

            /// <summary>
            /// W2W3A is passed by ref, so the caller must pass an assignable variable, and any
            /// change made here is visible to the caller. CombCozECComponent and CombCozLineer take
            /// it the same way.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CombSonuc(CombEk Komb, double N, List<Rijitlestirici> RijitKabulAlin, ref Vec3 W2W3A, bool BasincKontrol)
            {
                this.Komb = Komb;
                Axial = N;
            }
            #endregion

            #region Methods
            
        
            /// <param name="BulonSonucYer">Bulon Sonuç bu elemanı hangi indisinde</param>
            /// <param name="YapiElemani">Bağlı olduğu elemanlar</param>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double YardimciElemanKuvvetABS(ref int BulonSonucYer, List<PartPlate> YapiElemani)
            { return 0; }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            { return null; }

            #endregion Methods

            #region Nested Types

            internal class BoltResult
            {
                internal double Location;
                internal double TEyer;
                internal double Force;
                internal double StiffenerStiffness;  //Kare Rijk
                internal double Stress;

                #region Constructors and destructors

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal BoltResult(double k_Rij)
                { StiffenerStiffness = k_Rij; }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal BoltResult(double F, double Ger, double Yer)
                { Force = F; Stress = Ger; Location = Yer; }

                #endregion

                #region Methods

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override string ToString()
                { return null; }
                #endregion
            }
            #endregion Nested Types
        }

        #region Bulon ekseni civatalarınca ve yük dağılımlarına göre belirlenen kuvvetle hesaplar
        internal abstract partial class BulonCompMeth
        {
            internal TempBulonHes.SingleBoltInfo.Comp4_5 CompCalc;   //Burada TEKL'er var
            internal TempBulonHes.SingleBoltInfo.Comp10 Comp10BulUza; //Bulon Uzama Rd

            internal System.Single BoltLength;
            internal System.Single Alan;
            internal System.Single PlateEffectiveWidth;
            internal System.Single ColumnEffectiveWidth;
            internal IDrawingPart YapiElemani;
            internal bool IsHelperPlate
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
            }

            #region Static yük dağılımlarının hesabı
            /// <summary>
            /// HMaxEffDist olabilir ya da olmayabilir de --> HMaxEffDist.IsCalculated
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CalcSprAndRes<T>(IList<T> Bulon2D, double AlinlevhaKAl,
                double AlinLevhFy, Dictionary<TempBulonHes.SingleBoltInfo.BulTipTab66, double> BpHepsi, bool SkipStiffness,
                PartPlate BackingPlate = null) where T : TempBulonHes.BulonCompMeth
            { }
            /// <summary>
            /// This produces the BpHepsi dictionary that CalcSprAndRes takes as input, so for the
            /// same bolt list it runs first. The out parameter is assigned on every return path.
            /// IList&lt;T&gt; is invariant, so a List&lt;SingleBoltInfo&gt; cannot be passed as
            /// IList&lt;BulonCompMeth&gt;. The type parameter, constrained to BulonCompMeth, lets
            /// such lists be passed directly, and this holds for every generic method in this
            /// class.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CalcCompVars<T>(IList<T> Bulon2D, IList<List<BulonCompMeth>> BoltRowBilgi, bool BoltRowYonX,
                bool KaynakliEtkalinligi, List<TempBulonHes.Rijitlestirici> RijitKabul, Vec2[] ProfilVeRjtBnds,
                List<Vec2> LevhaGercekKoord, Vec2[] LevhaGercekKoordBnds, bool ProfilVeRjtBndsGenYanaBuyut,
                out Dictionary<TempBulonHes.SingleBoltInfo.BulTipTab66, double> BpHepsi) where T : TempBulonHes.BulonCompMeth
            {
                BpHepsi = null;

            }
            /// <summary>
            /// hatalı Comp10 çıktıları sıfırlanacak
            /// </summary>
            /// <param name="Bulon2D"></param>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Comp10Kur<T>(IList<T> Bulon2D) where T : TempBulonHes.BulonCompMeth
            {
            }
            #endregion

            /// <summary>
            /// Takes IList&lt;T&gt; but returns rows typed as List&lt;BulonCompMeth&gt;. Members of
            /// a subclass such as SingleBoltInfo need a cast when read back from the rows.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<List<BulonCompMeth>> BoltRowBilgi<T>(Frame FrameForBnd, IList<T> Bulon2D, bool BoltRowYonX)
                where T : TempBulonHes.BulonCompMeth
            {
                return null;
            }


            #region Yield line teorisinin uygulanma konusu
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected BulonCompMeth() { }




            #region Nested Types
            internal partial class YieldLineModeller
            {
                internal List<MomKapasite> Kapasiteler;
                internal List<GocmeSekili> GocmeSekilleri;

                //x yönündeki yapı eleman indisi ile yapı elemanı arasındaki ilişki korunmalıdır
                //cünkü bunların minimum özdeğer sonucuna göre ilgili rd değerlerini güncellenir
                //BirlKalin yeni hesaplarda dr değerine ihtiyaç duyulduğu için iptal edilmemeli
                internal List<BulonCompMeth> BulonKabul;
                internal RowBilgi[] SiraX;
                internal RowBilgi[] SiraY;
                internal byte Error;



                #region Constructors and destructors
                /// <summary>
                /// The constructor is private, so code outside YieldLineModeller can only obtain an
                /// instance through New&lt;T&gt;.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private YieldLineModeller(List<TempBulonHes.Rijitlestirici> RijitKabul,
                    List<Vec2> LevhaGercekKoord, List<LevhaKenar> Kenarlar, List<BulonCompMeth> BulonKabul,
                    RowBilgi[] SiraX, RowBilgi[] SiraY)
                {
                }
                #endregion

                #region Methods
                /// <summary>
                /// Only way to create a modeller from outside. BackingPlate defaults to null, so
                /// callers without a backing plate may leave it out.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal static YieldLineModeller New<T>(IList<T> ButunBulonlar, TempBulonHes.YuzeySistemi yuz,
                    bool RijitlestiriciKaynakliBagli, PartPlate BackingPlate = null) where T : TempBulonHes.BulonCompMeth
                {
                    return null;
                }


                /// <summary>
                /// M1Rd,M2Rd ve M3Rd değerlerini tüm mekanizmalar içinden alır
                /// sonra hesabı yapar en az olanı kapasiteye et eder. Kapasitelere ekler
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void KapasiteBelirle<T>(float tLevh, float FuLevh, IList<T> butunBulonlar) where T : TempBulonHes.BulonCompMeth
                {
                }


                #region M1Rd M2Rd M3Rd

                /// <summary>
                /// Alt sıra için üst sıra Kabul etmeyebilir
                /// yine üst sıra için üst sıra için de aynısı olabilir
                /// Bütün kapasiteleri tarayıp Kabul olanlar arasından en küçük kapasiteyi döndürür.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal float KapasiteGK(CombEk cmb, out MomKapasite used2, out MomKapasite used3)
                {
                    used2 = null;
                    used3 = null;
                    return 0;
                }

                #endregion
                #region CiktiOlustur

                /// <summary>
                /// gocisim and LevhAkEC default to null and GizliAlanOlustur to true. Callers that
                /// pass nothing for them get those values.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Table CiktiOlustur(Bir b, DocBase dbase, bool IlkTablo, bool Profil,
                    Dictionary<GocmeSekili, string> gocisim = null, Table LevhAkEC = null, bool GizliAlanOlustur = true)
                {
                    return null;
                }
                #endregion
                #endregion

                #region Nested Types
                internal class RowBilgi
                {
                    //Kısmen 2 de 2 listede olabilir bu durumdan ayrı olarak 2 şer adet oluşur
                    internal List<BulonCompMeth> Bulonlar;   //Aynı x veya y lerde olan bulonlar

                    internal RowBilgi AltSira;


                    internal double Coordinate;     //Bulonların x y koordinatı
                    internal double ParallelEdgeDistance;
                    internal double PerpendicularEdgeDistance;
                    internal double SiraGenislik;   //Bulon üstten koordinatına kadar +BloAlt, bu yüzden ortaya kısayol mesafesi olarak düşünülebilir

                    internal bool BulonYAyni;  //Bu tipik sıra BulonCompMeth.YAyni'ye uyuyor


                    internal bool PryingForceOccurs;        //Karşı moment apmakta mı?
                    internal double mKullan;

                    internal double eMin;   //Pryingforce occur yoksa 0 aliniyor

                    internal byte Error;


                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal RowBilgi(double YX, bool BulonYAyni, BulonCompMeth ilk)
                    { }

                    #endregion
                    #region Method

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    { return null; }

                    public double Kars
                    {
                        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            return 0;
                        }
                    }

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal void Analiz(RowBilgi[] TumSiralar, int SiraNo, List<TempBulonHes.Rijitlestirici> RijitKabul,
                        List<LevhaKenar> Kenarlar)
                    { }

                    #endregion
                }

                internal abstract class GocmeSekili
                {
                    internal double outMplRd1;
                    internal double outMplRd2;
                    internal double outMplRdBP;     //Back plate
                    internal Sekiller Sekil;

                    internal List<BulonCompMeth> Bulonlar;  //Etkiyen t ile dr değerleri bu bulonlardan seçilecek
                    internal List<int> BoltForceNumbers;
                    internal double leff;
                    internal double TekBulonFtRd;
                    internal double TekBulonk;
                    internal double TensionRd;
                    internal double StiffnessFactor;
                    internal double MomentArm;
                    internal double emin;   //Min Eksantrisite
                    internal CalisYon Direction;
                    internal virtual bool PryingForceOccurs
                    {
                        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get { return true; }
                    }
                    #region Methods
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal bool Kullan(bool M2AnaMom)
                    {
                        return true;
                    }
                    /// <summary>
                    /// Eşdeğer T parçası (EN 1993-1-8 6.2.4): mplrd = 0.25 t² fy / γM0 birim
                    /// boyda, Mpl,1 = Mpl,2 = leff mplrd; arka levhanın mplrdBckkPlt'i ile Mbp.
                    /// </summary>
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal virtual void Calc(float mplrd, float t, float mplrdBckkPlt, bool AlinLevh)
                    {
                        outMplRd1 = outMplRd2 = leff * mplrd;
                        outMplRdBP = leff * mplrdBckkPlt;
                        TekBulonTamamla();
                    }

                    /// <summary>
                    /// Table 6.2: mod 1 FT,1,Rd = (4 Mpl,1 + 2 Mbp) / m, mod 2 FT,2,Rd = (2 Mpl,2 +
                    /// n ΣFt,Rd) / (m + n), n = emin ≤ 1.25 m, mod 3 ΣFt,Rd; en küçüğü TensionRd.
                    /// </summary>
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected void TekBulonTamamla()
                    {
                        double n = Math.Min(emin, 1.25 * MomentArm), FtRd = BoltForceNumbers.Count * TekBulonFtRd;
                        TensionRd = Math.Min(Math.Min((4 * outMplRd1 + 2 * outMplRdBP) / MomentArm, (2 * outMplRd2 + n * FtRd) / (MomentArm + n)), FtRd);
                    }
                    /// <summary>Bu T parçasının bulonlarını çeken kuvvetlerin toplamı.</summary>
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal double FTop(CombSonuc.BoltResult[] BulKuvGer)
                    { return BoltForceNumbers.Sum(i => Math.Max(0, BulKuvGer[i].Force)); }


                    #endregion
                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected GocmeSekili()
                    { }

                    #endregion
                    #region Nested Types

                    /// <summary>
                    /// Values are implicit, so GroupDoubleCurv is 0. That is what Sekil, Sekil_Crc
                    /// and Sekil_NonC hold until assigned. Inserting a member renumbers every later
                    /// one.
                    /// </summary>
                    internal enum Sekiller
                    {
                        GroupDoubleCurv,
                        IndivYield_Crc,
                        IndivEndYield_Crc,
                        IndivEndYield_NoCrc,
                        IndivCornerYieldm_NoCrc,
                        IndivCornerYielda_NoCrc,    //Prying Force Var yok (Trimlendiğinde kullanılacak)
                        IndivSideYield_NoCrc,
                        IndivAraYield_Crc,
                        IndivAraYieldm_NoCrc,
                        IndivAraYielda_NoCrc,
                        GrupYield_Crc,                  //Prying Force Var yok (Trimlendiğinde kullanılacak)
                        GrupEndYield_NoCrc


                    }
                    /// <summary>
                    /// Trimleme için eğer iki yönde calısma sekline göre kontrol edilecekse Hepsi
                    /// seçilir.
                    /// Assymmetrik durumlarda karşı kısmanda burada şablon kullanılamayacaktır
                    /// Ancak Bcreber plate koyulduğunda iki sıra ise bu biçim incelenmeli çünkü mminmum mesafe
                    /// Birinci sıranın yanında her zaman değil girik alanın arkasındaki plate ile olabiliyor.
                    /// </summary>
                    internal enum CalisYon
                    {
                        /// <summary>
                        /// Hepsi is 0, so a CalisYon field left at its default, such as Direction
                        /// before it is set, means both directions. Axis2 and Axis3 carry the
                        /// numbers of the M2 and M3 axes they are set up for.
                        /// </summary>
                        Hepsi = 0,

                        /// <summary>
                        /// M2 ye göre bu istikamet kurulu
                        /// </summary>
                        Axis2 = 2,
                        /// <summary>
                        /// M3 e göre bu istikamet kurulu
                        /// </summary>
                        Axis3 = 3,
                    }


                    #endregion
                }

                internal class GocmeKonsol : GocmeSekili
                {
                    internal override bool PryingForceOccurs { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }


                    #region Methods
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal override void Calc(float mplrd, float t, float mplrdBckkPlt, bool AlinLevh)
                    {
                    }
                    #endregion
                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public GocmeKonsol() { }
                    #endregion
                }

                internal class GocmeTekBul : GocmeSekili
                {
                    internal double leff_Crc;
                    internal double leff_NonC;
                    internal Sekiller Sekil_Crc;
                    internal Sekiller Sekil_NonC;

                    internal override bool PryingForceOccurs { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }



                    #region Methods
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }

                    /// <summary>
                    /// Tek bulon sırası (Table 6.4-6.6): mod 1 leff,1 = min(leff,cp, leff,nc),
                    /// mod 2 leff,2 = leff,nc.
                    /// </summary>
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal override void Calc(float mplrd, float t, float mplrdBckkPlt, bool AlinLevh)
                    {
                        (leff, Sekil) = leff_Crc < leff_NonC ? (leff_Crc, Sekil_Crc) : (leff_NonC, Sekil_NonC);
                        outMplRd1 = leff * mplrd;
                        outMplRd2 = leff_NonC * mplrd;
                        outMplRdBP = leff * mplrdBckkPlt;
                        TekBulonTamamla();
                    }
                    #endregion
                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public GocmeTekBul() { }
                    #endregion
                }

                /// <summary>
                /// Because this class derives from GocmeTekBul, a test such as "is GocmeTekBul" or
                /// a cast to GocmeTekBul also matches every GocmeSiraGrubu. Where the two need
                /// different handling, test for GocmeSiraGrubu first. It also carries the inherited
                /// leff_Crc, leff_NonC, Sekil_Crc and Sekil_NonC fields.
                /// </summary>
                internal class GocmeSiraGrubu : GocmeTekBul     //TEK bul sınıfından türetildi çünkü aynı
                                                                //kuvvetlerle uğraşıyor
                {
                    internal RowBilgi[] Rows;

                    internal double MomentArmVertical;

                    internal double Pitch;   //Minimum mesafe Birdahaki sıraya olan mesafe

                    internal double TensionOneRd;      //Sadece Birinci sıranın kendisinin basit halde yaptığı yoksa hiçbir anlamı yok
                    internal double TensionTwoRd;

                    internal override bool PryingForceOccurs { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }


                    #region Methods
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }

                    /// <summary>
                    /// The group's leff_Crc and leff_NonC are its rows' sums (Table 6.6 as part of a
                    /// group): modes 1-3 as a single row's over all its bolts.
                    /// </summary>
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal override void Calc(float mplrd, float t, float mplrdBckkPlt, bool AlinLevh)
                    {
                        base.Calc(mplrd, t, mplrdBckkPlt, AlinLevh);
                    }
                    #endregion
                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public GocmeSiraGrubu() { }


                    #endregion
                }

                internal class mBulon
                {
                    /// <summary>
                    /// Sentinel marking a value as not yet computed. Compare against this field
                    /// rather than a retyped literal, because the test needs the identical double.
                    /// It is static but not readonly, so assigning it changes the marker for every
                    /// mBulon at once.
                    /// </summary>
                    internal static double NotCalculated = 1.00000000234;
                    internal double MomentValue;
                    internal double VerticalMomentValue;
                    internal double PryingMoment;
                    internal double PryingMomentSecond;

                    #region Constructors and destructors
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public mBulon()
                    {
                    }
                    #endregion

                }

                /// <summary>
                /// Moment kapasite hesabı, Bir sıra yada çift sıradan meydana geliyor
                /// Bir kolon koduna uyacak
                /// </summary>
                internal class MomKapasite
                {
                    internal double KesmeKap;
                    internal double DestekNok;
                    internal double MomentKapABS;
                    internal bool BasincAltTaraf;
                    internal bool Direction2;
                    internal int KesmeBulonSay;
                    #region Constructors and destructors

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public MomKapasite(bool Yon2, bool BasincAltTaraf, int KesmeBulonSay, RowBilgi[] Siralar,
                        double[] SiraKap, List<Rijitlestirici> RijitKabul,
                         Dictionary<BulonCompMeth, float> BulKesKap)
                    { }
                    #endregion
                    #region Methods

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    { return null; }
                    #endregion
                }
                #endregion

            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Tek Bulon bilgilerinin tutulduğu sınıftır.
        /// Bu sınıftan panel ve alınlevhaya göre ayrı sınıflar türem
        /// 
        /// </summary>
        internal class SingleBoltInfo : BulonCompMeth
        {
            #region bilgi saklayıcıları

            #region Component 4

            internal Comp4_5 Comp5AlinEgil;
            internal Comp4_5 Comp4KolBasEgil;
            #endregion


            internal bool RijitDagilimdaGecerli;  //tüm basma elemanlarının içinde oluğu kutu şeklindeki bölgede bulunmaktadır
                                                  //Rijitliklere göre gevşek
            internal double YCevir;
            internal double PlateWidth;
            #region Modellemede gerekli

            /// <summary>
            /// Yük dağılımlarında kullanılan etki gene
            /// </summary>

            internal double AlanCekme;
            #endregion
            /// <summary>
            /// Payanda hesabında kullanılacak tam kesme kapasitesi
            /// burada EN ÖNEMLİSİ kolon (kirişin ardına yerleştirilen bilgi) ile karışma
            /// Kirişin ardında kesme hesabı yapılmaz
            /// </summary>
            internal float DBulonTam;

      

            #region Calculated Values

            internal double FtAlinLevh
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return 0; }
            }

            /// <summary>
            /// 3 birbirine karışabilecek eleman
            /// F_t_fc_Rd olabilir.
            /// Ft_wc_Rd=0.9 * OMEGA * beff_t_wc * twc * fyc / GamaM0
            /// </summary>
            /// <param name="Ft_wc_Rd"></param>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double FtKolon(double Ft_wc_Rd)
            {
                return 0;
            }

            #endregion
            #endregion
            #region Constructors and destructors

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SingleBoltInfo(double X, double Y, Vector3d OrgLoc, BoltConnector BulBilgi, bool CivataBaslikProfilde)
            {
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SingleBoltInfo(double X, double Y, Vector3d OrgLoc, AnchorBolt AnkBilgi)
            {
            }

            /// <summary>
            /// Yardımcı levha için eklendi
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SingleBoltInfo(double X, double Y, PartPlate BulonYardimLevh, Vector3d IsinYon)
            {  }
            #endregion

            #region Methods
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double kTOP(double k1SingleBolt, double k2SingleBolt, double k3SingleBolt)
            { return 0; }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            /// <summary>
            /// Bulon sistemi için calculated class infoları tarafından 
            /// kullanılacak, hem ankraj hem de bulon bilgilerine sahip olan sistem.
            /// PanAkAE için üstteki bu düzende kullanılır
            /// </summary>
            /// <param name="BltsAll">lyuz için bolt bilgisi borýr</param>
            /// <param name="AnkAll">Ankrajlar BAEzilme kontrolü için</param>
            /// <param name="lyuz">Bulon sistemi için</param>
            /// <param name="BulonYardimLevh">Alın levhaya göre Kkes=0.5 1.0+1.2ex/dr için burada kırık vida bilgisi</param>
            /// <param name="BoltForShape">Burada Bükülme için Mcl değeri doğrudan bulonun bu değeri alarak ele alınır</param>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static List<SingleBoltInfo> BulonSistemKur(Vector3d ForcePnt, Vector3d CompressVec, Vector3d M2OnPlate,
                Vector3d M3OnPlate, LevhaYuzeySistemi lyuz, List<BoltConnector> BltsAll, List<AnchorBolt> AnkAll,
                PartPlate BulonYardimLevh, out BoltConnector BoltForShape, out AnchorBolt AnkForShape)
            {
                BoltForShape = null;
                AnkForShape = null;
                return null;
            }

            #endregion
            #region Comp4_5 için yapıştırıcı
            /// <summary>
            /// external'dan sonuçlara gitmeden kolayca girildi
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Comp4_5Ayarla(List<SingleBoltInfo> Bulon2D, byte islem)
            { }
            #endregion

            #region Nested Types
            internal class Comp4_5
            {
                #region Old Hesaplar (Deprecated) TS500

                /// <summary>
                /// Çerçeve kolonlarda tfb kalınlığı hesabı için kullanılır.
                /// 
                /// </summary>
                internal deprecated Legacy;

                internal double mYakin4AnaYon
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0;
                    }
                }
                internal double eYakin4AnaYon
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0;
                    }
                }
                #endregion
                /// <summary>
                /// Bu sınıfın kurucusu içinde yapılır
                /// k4'lerin çekme uzama altında eşleniği olmadığı için tek
                /// </summary>
                internal BulonCompMeth.YieldLineModeller.GocmeSekili GocmeBilgisi2;    //Sadece k4 için

                internal double k4_5SingleBolt;   //Sadece k4 hesaplarında ele alınacak

                internal double TensionRd;
                /// <summary>
                /// double.MaxValue marks a resistance that is not used. In a Math.Min over
                /// resistances it never governs. Multiplying it by a factor above 1 or adding a
                /// comparable value gives positive infinity, and an equality test against NotUse
                /// then fails.
                /// </summary>
                internal static double NotUse = double.MaxValue;
                #region Constructors and destructors

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal static float ProEtKalUzak(bool KaynakliEtkalinligi, List<KesitParcalari> KolDikParca) { return 0; }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Comp4_5() { }
                #endregion
                #region Nested Types
                internal class deprecated
                {
                    internal double eYakin;
                    internal double eUzak;
                    internal double MomentFigure68;
                    internal double mYakin;
                    internal double mUzak;
                    internal double WebPitch; //TS500 SAYFA 112
                    internal double Count; //TS500 Şekil 6.8
                    internal double[] leff;
                    internal double[] MomentResistances;
                    internal double[] FTRdAll;
                    internal CollTypes CollapseType;
                    internal BulTipTab66 BoltTypeValue;   //Net hesaplar için kullanılır
                    #region Constructors and destructors
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public deprecated() { }
                    #endregion
                }
                #endregion
            }

            internal class Comp1
            {
                internal double WebPlateShearRd;
                internal double k1BoltRow_LevArm;


                internal bool UnValid
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get { return true; }
                }
                #region Constructors and destructors

                /// <summary>
                /// Comp1 takes a Comp2 instance, so the Comp2 component has to be built before this
                /// one, whatever order the fields are declared in.
                /// </summary>
                /// <summary>
                /// EN 1993-1-8 6.2.6.1: Vwp,Rd = 0.9 fy Avc / (√3 γM0), as the flange force it
                /// bounds Vwp,Rd / β (c2's β; 6.2.7.2 (7)); k1 z = 0.38 Avc / β (Table 6.11).
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Comp1(Frame Column, double Avc, Comp2 c2)
                {
                    WebPlateShearRd = 0.9 * Fy(Column) * Avc / (Math.Sqrt(3) * EC_Func.GamaM0) / c2.Beta;
                    k1BoltRow_LevArm = 0.38 * Avc / c2.Beta;
                }
                #endregion
            }
            internal class Comp2
            {
                internal double WebCompressionRd;
                internal double k2BoltRow;
                internal double Lambda;
                internal double Beta;
                internal double WebDepth;
                internal double WebThickness;

                internal bool UnValid
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get { return true; }
                }
                #region Constructors and destructors

                /// <summary>
                /// EN 1993-1-8 6.2.6.2, kolon gövdesi enine basınçta: beff,c,wc = tfb + 5 (tfc + s)
                /// + sp (sp = 2 tp alın levhadan 45°, başlık kaynağı sayılmadan), dwc = hc - 2 (tfc
                /// + s), λp = 0.932 √(beff dwc fy / (E twc²)), ρ; β (Table 5.4: tek yanlı 1, karşı
                /// kirişle 0) ile ω (Table 6.3): Fc,wc,Rd = ω ρ beff twc fy / γM0, kombinasyonun kwc'si
                /// ile çarpılır (TempBulonHes.Kwc); k2 = 0.7 beff twc / dc.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Comp2(Frame Column, Frame Beam, PartPlate Alinlevha,
                    double Avc, List<KesitParcalari> KolDikParca, List<KesitParcalari> AlinLevhYapisikParca, bool KarsiKirisVar)
                {
                    double tfc = Column.Section.tfs / 1000, s = ((Column.Section as ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection)?.r1 ?? 0) / 1000;
                    WebThickness = Column.Section.tw / 1000;
                    WebDepth = Column.Height / 1000 - 2 * (tfc + s);
                    double beff = Beam.Section.tfs / 1000 + 5 * (tfc + s) + 2 * Alinlevha.Thickness / 1000;
                    Lambda = 0.932 * Math.Sqrt(beff * WebDepth * Fy(Column) / (2.1e8 * WebThickness * WebThickness));
                    Beta = KarsiKirisVar ? 0 : 1;
                    double rho = Lambda <= 0.72 ? 1 : (Lambda - 0.2) / (Lambda * Lambda), omega = Beta <= 0.5 ? 1 : 1 / Math.Sqrt(1 + 1.3 * Math.Pow(beff * WebThickness / Avc, 2));
                    WebCompressionRd = omega * rho * beff * WebThickness * Fy(Column) / EC_Func.GamaM0;
                    k2BoltRow = 0.7 * beff * WebThickness / WebDepth;
                }
                #endregion
            }
            internal class Comp3
            {
                internal double WebTensionRd;
                internal double k3BoltRow;
                internal double beff_t_wc;
                internal double omega;

                internal double mMin;
                internal double eMin;

                internal bool UnValid
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get { return true; }
                }
                #region Constructors and destructors

                /// <summary>
                /// EN 1993-1-8 6.2.6.3, kolon gövdesi enine çekmede: beff,t,wc sıranın kolon başlığı T
                /// parçasının leff'i (m, e onunki), ω = ω1 (β = 1): Ft,wc,Rd = ω beff twc fy / γM0;
                /// k3 = 0.7 beff twc / dc.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Comp3(List<TempBulonHes.SingleBoltInfo> Bulon2D, Frame Column, double Avc, double dwc, double twc)
                {
                    var t = Bulon2D[0].Comp4KolBasEgil.GocmeBilgisi2;
                    (beff_t_wc, mMin, eMin) = (t.leff, t.MomentArm, t.emin);
                    omega = 1 / Math.Sqrt(1 + 1.3 * Math.Pow(beff_t_wc * twc / Avc, 2));
                    WebTensionRd = omega * beff_t_wc * twc * Fy(Column) / EC_Func.GamaM0;
                    k3BoltRow = 0.7 * beff_t_wc * twc / dwc;
                }
                #endregion


            }

            internal class Comp7
            {
                internal bool Elastik;
                internal double FlangeCompressionRd;

                #region Constructors and destructors

                /// <summary>
                /// EN 1993-1-8 6.2.6.7, kirişin başlığı ve gövdesi basınçta: Fc,fb,Rd = Mc,Rd / (h -
                /// tfb), Mc,Rd = Wpl fy / γM0, Wpl = b tf (h - tf) + tw (h - 2 tf)² / 4; kesit sınıf 3
                /// ise (EN 1993-1-1 Table 5.2: başlık c / tf > 10 ε ya da gövde c / tw > 83 ε)
                /// Elastik, Wel = Iy / (h / 2) ile.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Comp7(List<Rijitlestirici> RijitKabulAlin, Frame beam)
                {
                    double h = beam.Height, tf = beam.Section.tfs, tw = beam.Section.tw, eps = Math.Sqrt(235e3 / Fy(beam));
                    Elastik = (beam.Width - tw) / 2 / tf > 10 * eps || (h - 2 * tf) / tw > 83 * eps;
                    double W = Elastik ? beam.Section.MomentOfInertiaY / (h / 2) : beam.Width * tf * (h - tf) + tw * (h - 2 * tf) * (h - 2 * tf) / 4;
                    FlangeCompressionRd = W * 1e-9 * Fy(beam) / EC_Func.GamaM0 / ((h - tf) / 1000);
                }
                #endregion
            }

            internal class Comp10
            {
                internal double TensionRd;
                internal double k10SingleBolt;
                #region Constructors and destructors

                /// <summary>
                /// Keys are typed object, so lookups use each key's own Equals and GetHashCode.
                /// Boxed numbers or enums match by value; other keys match by whatever equality
                /// their type defines.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Comp10(Dictionary<object, double> F_t_RdAll, BulonCompMeth bul)
                {
                    // EN 1993-1-8 Table 6.11: k10 = 1.6 As / Lb a row of two bolts, half of it a bolt.
                    TensionRd = F_t_RdAll.TryGetValue(bul, out double f) ? f : 0;
                    k10SingleBolt = bul.BoltLength > 0 ? 0.8 * bul.Alan / bul.BoltLength : 0;
                }


                #endregion
            }
            #endregion
            #region Enums
            /// <summary>
            /// NotAssigned is first, so it is 0 and is what any field of this type holds until set.
            /// Members have no explicit values, so inserting one mid-list renumbers every later
            /// member wherever the numbers are stored or compared. As the key of the BpHepsi
            /// dictionaries, each member maps to at most one entry.
            /// </summary>
            internal enum BulTipTab66
            {
                NotAssigned,   //Sadece k4 özel Bunu hep yield line ilgili istediğimiz bulon için kopyalayacağız
                OutsideFlangeUst,     //Eğer kolon olursa Sadece UstFlange için karşılık geliyor. Sadece(k5)
                OutsideFlangeAlt,     //Eğer kolon olursa Sadece AltFlange için karşılık geliyor
                OutsideFlangeSag,   //k 10 da olduğu gibi
                OutsideFlangeSol,   //Komponent 10 da kullanıldı (Bu ayrımı sadece ilk II.Tip için yapıyor) 
                FirstRowBellowFlange_OtherEnd, //Eğer ilk sıranın karşısı yoksa yarıya bölmeye gerek yoktur. outside flange
                OtherInner
            }
            /// <summary>
            /// No member has the value 0. So default(CollTypes), as held by deprecated.CollapseType
            /// before assignment, is not a named member, and Enum.IsDefined returns false for it.
            /// The Crc members use 1 to 4 and the NonCrc members 11 to 15. The values are explicit,
            /// so inserting a member does not renumber the others.
            /// </summary>
            internal enum CollTypes
            {
                /// <summary>
                /// Böyle tip birtane olabilir
                /// </summary>
                CrcA1 = 1,
                /// <summary>
                /// Türde 1 den fazla olabilir
                /// </summary>
                CrcB2 = 2,
                /// <summary>
                /// Bu bulona karşılık gelmektedir.
                /// </summary>
                CrcC3 = 3,
                /// <summary>
                /// Dışarıya taşan saç
                /// </summary>
                CrcBit4 = 4,
                NonCrcA11 = 11,
                NonCrcB12 = 12,
                NonCrcC13 = 13,
                NonCrcD14 = 14,
                NonCrcE15 = 15
            }
            #endregion

        }
        #endregion


        internal class BaEzilHesapBilgi
        {

            internal double hBeton;

            #region Constructors and destructors
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BaEzilHesapBilgi(PartPlate[] BaEzilEngelLevh, double hBeton)
            { }
            #endregion

        }
        internal class YuzeySistemi
        {
            internal System.Int32[] SurekliKenar;
            internal System.Single LevhKalin;
            #region Constructors and destructors

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public YuzeySistemi() { }
            #endregion

        }

        /// <summary>
        /// Levha yüzeyi yapı elemanlarını alır ve Comp7 koordinatları için
        /// hesaplar yapar
        /// </summary>
        internal class KolonYuzeySistemi : YuzeySistemi
        {

            //Kullanıcı bunu bir görünce levha yapı elemanındaki aynı ölçülen eleman için değiştirebilsin
            internal bool KolonGovdeBagliBulonRijIptal;

            internal bool BoltRowYonX;
            internal bool Valid;
            internal TempBulonHes.SingleBoltInfo.Comp1 Comp1KolGovKes;
            internal TempBulonHes.SingleBoltInfo.Comp2 Comp2KolGovEzil;
            internal TempBulonHes.SingleBoltInfo.Comp3 Comp3KolGovCek;
            #region Constructors and destructors

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal KolonYuzeySistemi()
            { }
            #endregion
            #region Methods

            /// <summary>
            /// BulonLevhayaBagli defaults to null, matching the same optional parameter of the
            /// TempBulonHes constructor and StandartCalc.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void GenerateColSys(Frame Column, Frame Beam,
                LevhaYuzeySistemi lyuz, PartPlate Alinlevha, Vector3d ForcePnt,
                Vector3d CompressVec, Vector3d M2OnPlate, Vector3d M3OnPlate, PartPlate BulonLevhayaBagli = null)
            { }

            /// <summary>
            /// Comp2 has to be constructed before Comp1 here, because Comp1's constructor takes it.
            /// Comp3 needs neither of them; it takes the bolt list together with the web depth and
            /// thickness.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void CalcComp123(Frame Column, Frame Beam, PartPlate Alinlevha, List<TempBulonHes.SingleBoltInfo> Bulon2D,
                List<Rijitlestirici> RijitKabulAlin, bool KarsiKirisVar)
            {
                // The rolled column's shear area Avc = A - 2 b tf + (tw + 2 r) tf (EN 1993-1-1 6.2.6 (3)).
                double h = Column.Height / 1000, tw = Column.Section.tw / 1000, tf = Column.Section.tfs / 1000, r = ((Column.Section as ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection)?.r1 ?? 0) / 1000;
                double Avc = (h - 2 * tf) * tw + (4 - Math.PI) * r * r + (tw + 2 * r) * tf;
                Comp2KolGovEzil = new SingleBoltInfo.Comp2(Column, Beam, Alinlevha, Avc, null, null, KarsiKirisVar);
                Comp1KolGovKes = new SingleBoltInfo.Comp1(Column, Avc, Comp2KolGovEzil);
                Comp3KolGovCek = new SingleBoltInfo.Comp3(Bulon2D, Column, Avc, Comp2KolGovEzil.WebDepth, tw);
            }
            #endregion

        }
        /// <summary>
        /// Levhadaki RijitlestiriciDışınGecen ve içinden geçen bulunuyor
        /// </summary>
        internal class LevhaYuzeySistemi : YuzeySistemi
        {
            #region Constructors and destructors

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LevhaYuzeySistemi(PartPlate Alinlevha,
                IList<PartGusset> AlinlevhaRijitlestirici, Vector3d ForcePnt, Vector3d CompressVec, Vector3d M2Vec, Vector3d M3Vec, Frame FrameForBnd)
            {
            }
            #endregion

        }
        #endregion

        #region Temp BltLvNode sınıfının üstündeki hesaplamalar
        /// <summary>
        /// Fonksiyon ya da Sub RController dışa açılmadan verilen kesimlerde veya
        /// bu sınıftan TempBulonHes kullanılıcak RController en alttaki selamet önlemi
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TempBulonHes(
            //Eski olanlarıda toplayarak bu sınıfı kur
            bool SetBoldDesign,
            List<BoltConnector> BltsAll,
            List<AnchorBolt> AnkAll,
            PartPlate Alinlevha,
            PartPlate BulYardLEvh,
            Vector3d ForcePnt, Vector3d CompressVec, Vector3d M3Vec, Frame FrameForBnd,
            IList<PartGusset> AlinlevhaRijitlestirici,
            double KolonEtKal4BoltAraChck, Frame Column, bool AtlaKolonGovEgilChk, bool KarsiKirisVar,

            // Burada sadece Bulon lavhalarında bar hesabı yapılıyor
            PartPlate BulonLevhayaBagli = null
            )
        {
            // The plate's axes: u along M3Vec (the lever of the major moment M2), v across it
            // (the lever of M3); places in m about the force's point, the parts being in mm.
            Vector3d u = M3Vec.Normalize(), v = CompressVec.Cross(M3Vec).Normalize();
            Vec2 Duz(Vector3d q) => new Vec2((q - ForcePnt).Dot(u) / 1000, (q - ForcePnt).Dot(v) / 1000);
            var cev = Alinlevha.PlatePoints.Select(q => Duz(Alinlevha.Position + Alinlevha.ConvertPoint_2d_to_3d(q))).ToArray();
            var yerler = new List<Vec2>();
            foreach (var a in AnkAll ?? new List<AnchorBolt>())
            {
                yerler.AddRange(a.Calculate3dBoltPositions().Select(Duz));
                bulday = bulday ?? new EC_Func.BulonDayanimEN90(a, SetBoldDesign);
                ankKenet = ankKenet ?? (BaseDefinitions.MainData.mdata.OptDesign.AnkrajCubuguBetonTahkikIhmal ? null : new AnkKenetTS500(a));
                Ankrajli = true;
            }
            foreach (var b in BltsAll ?? new List<BoltConnector>())
            {
                var yb = (b is BoltLinear bl && bl.AllBolts.Count > 0 ? bl.AllBolts.Select(k => k.Point) : b.Calculate3dBoltPositions()).Select(Duz).ToList();
                yerler.AddRange(yb);
                double d0 = (b.BoltAssembly?.GetBolt("M" + b.Diameter)?.CutDiameter ?? b.Diameter + 2) / 1000;
                bulday = bulday ?? new EC_Func.BulonDayanimEN90(b, SetBoldDesign, new FuncConn.BoltAraChck(b, yb, Alinlevha.Thickness / 1000, d0, null, false, cev, Vec2.VecX, Alinlevha),
                    new[] { Alinlevha.Thickness / 1000 }, new[] { 1 }, new[] { Malzeme(Alinlevha, FrameForBnd).fu * 1000 });
            }
            BulonYer = yerler.ToArray();
            LevhaMin = new Vec2(cev.Min(q => q.X), cev.Min(q => q.Y));
            LevhaMax = new Vec2(cev.Max(q => q.X), cev.Max(q => q.Y));
            tLevha = Alinlevha.Thickness / 1000;
            fyLevha = Malzeme(Alinlevha, FrameForBnd).fy * 1000;
            ProfilYari = new Vec2(FrameForBnd.Height / 2000, FrameForBnd.Width / 2000);
            // Half the bolt's head and nut heights (their assembly's), for its elongation length Lb.
            var b0 = BltsAll?.FirstOrDefault();
            BasSomunYari = ((b0?.BoltAssembly?.GetBolt("M" + b0.Diameter)?.HeadHeight ?? 0) + (b0?.BoltAssembly?.GetNut1("M" + b0.Diameter)?.Height ?? 0)) / 2000.0;
            if (!Ankrajli && BulonYer.Length > 0)
                BilesenKur(FrameForBnd, AtlaKolonGovEgilChk ? null : Column, KarsiKirisVar, Alinlevha);
        }

        /// <summary>
        /// Bulon sıraları (u'da aynı yerdeki bulonlar) ve kolon gövdesi (Comp1-3) bileşenleri.
        /// </summary>
        List<(List<SingleBoltInfo> Bulonlar, SingleBoltInfo.Comp3 Govde)> Siralar;
        /// <summary>Bolt-row groups of the end plate beside the web, a side each.</summary>
        List<BulonCompMeth.YieldLineModeller.GocmeSiraGrubu> Gruplar;
        KolonYuzeySistemi KolonSis;

        /// <summary>
        /// The component method (EN 1993-1-8 6.2.6, 6.2.7) on an end plate's bolts: each bolt row
        /// a T-stub of the end plate (Comp5; beside the beam's web Table 6.6's inner row, m = v -
        /// twb / 2, e to the plate's side, the first under the flange leff,nc = α m; beyond its
        /// flange the row outside the flange, mx = u - hb / 2, ex to the plate's end, w = 2 v) and, against a column, of its flange (Comp4,
        /// Table 6.4 inner row, m = v - twc / 2 - 0.8 rc, e = bc / 2 - v), with the column web in
        /// tension (Comp3), shear and compression (Comp1, Comp2) and the beam's flange in
        /// compression (Comp7); the flange welds are left out of m.
        /// </summary>
        void BilesenKur(Frame Kiris, Frame Column, bool KarsiKirisVar, PartPlate Alinlevha)
        {
            double FtRd = (bulday as EC_Func.BulonDayanimEN90)?.Rtens ?? 0, bp = LevhaMax.Y - LevhaMin.Y, mplAlin = 0.25 * tLevha * tLevha * fyLevha / EC_Func.GamaM0;
            double twc = (Column?.Section.tw ?? 0) / 1000, tfc = (Column?.Section.tfs ?? 0) / 1000, rc = ((Column?.Section as ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection)?.r1 ?? 0) / 1000, mplKolon = Column == null ? 0 : 0.25 * tfc * tfc * Fy(Column) / EC_Func.GamaM0;
            KolonSis = Column == null ? null : new KolonYuzeySistemi();
            Kolon = Column;
            Siralar = new List<(List<SingleBoltInfo>, SingleBoltInfo.Comp3)>();
            var icSira = new List<(double Yer, double m, double e, double alfam, List<int> no)>();
            foreach (var sira in Enumerable.Range(0, BulonYer.Length).GroupBy(i => Math.Round(BulonYer[i].X, 4)))
            {
                var no = sira.ToList();
                double u = Math.Abs(sira.Key), v = no.Min(i => Math.Abs(BulonYer[i].Y)), e = no.Min(i => BulonYer[i].Y > 0 ? LevhaMax.Y - BulonYer[i].Y : BulonYer[i].Y - LevhaMin.Y);
                SingleBoltInfo.Comp4_5 T(double m, double emin, double cp, double nc, double mpl)
                {
                    var t = new BulonCompMeth.YieldLineModeller.GocmeTekBul { MomentArm = m, emin = emin, leff_Crc = cp, leff_NonC = nc, TekBulonFtRd = FtRd, BoltForceNumbers = no };
                    t.Calc((float)mpl, 0, 0, true);
                    return new SingleBoltInfo.Comp4_5 { GocmeBilgisi2 = t, TensionRd = t.TensionRd };
                }
                double mx = u - ProfilYari.X, ex = sira.Key > 0 ? LevhaMax.X - sira.Key : sira.Key - LevhaMin.X, m = v - Kiris.Section.tw / 2000, mk = v - twc / 2 - 0.8 * rc;
                // The first row under the flange (none between it and the flange's inner face, m2
                // from it) takes leff,nc = α m of Figure 6.11, the others 4 m + 1.25 e.
                double ic = ProfilYari.X - Kiris.Section.tfs / 1000, m2 = ic - u;
                bool ilk = m2 > 0 && !BulonYer.Any(p => Math.Sign(p.X) == Math.Sign(sira.Key) && Math.Abs(p.X) > u + 1e-6 && Math.Abs(p.X) < ic);
                double am = ilk ? CompMethod.Alpha_Fig6_11.Calc(m, m2, e) * m : double.NaN;
                if (mx <= 0) icSira.Add((sira.Key, m, e, am, no));
                var alin = mx > 0 ? T(mx, ex, Math.Min(2 * Math.PI * mx, Math.Min(Math.PI * mx + 2 * v, Math.PI * mx + 2 * e)), Math.Min(Math.Min(4 * mx + 1.25 * ex, e + 2 * mx + 0.625 * ex), Math.Min(0.5 * bp, v + 2 * mx + 0.625 * ex)), mplAlin)
                    : T(m, e, 2 * Math.PI * m, ilk ? am : 4 * m + 1.25 * e, mplAlin);
                var kolon = Column == null ? null : T(mk, Column.Width / 2000 - v, 2 * Math.PI * mk, 4 * mk + 1.25 * (Column.Width / 2000 - v), mplKolon);
                // Lb (Table 6.11): the grip, the plate and the column's flange (else a plate of its
                // own thickness, as a splice's), and half the head and nut.
                var bulonlar = no.Select(i => new SingleBoltInfo(BulonYer[i].X, BulonYer[i].Y, default, null, true) { Comp5AlinEgil = alin, Comp4KolBasEgil = kolon, Alan = bulday?.ShowTensionArea() ?? 0, BoltLength = (float)(tLevha + (Column == null ? tLevha : tfc) + BasSomunYari) }).ToList();
                foreach (var b in bulonlar) b.Comp10BulUza = new SingleBoltInfo.Comp10(new Dictionary<object, double> { { b, FtRd } }, b);
                KolonSis?.CalcComp123(Column, Kiris, Alinlevha, bulonlar, null, KarsiKirisVar);
                Siralar.Add((bulonlar, KolonSis?.Comp3KolGovCek));
            }
            Comp7KirGuseBas = new SingleBoltInfo.Comp7(null, Kiris);
            // The rows beside the web on each side together (6.2.7.2 (6), Table 6.6 as part of a
            // group, p to the next row): the first under the flange π m + p and 0.5 p + α m - (2 m
            // + 0.625 e), an end row π m + p and 2 m + 0.625 e + 0.5 p, the others 2 p and p.
            Gruplar = new List<BulonCompMeth.YieldLineModeller.GocmeSiraGrubu>();
            foreach (var yan in icSira.GroupBy(r => Math.Sign(r.Yer)).Where(y => y.Count() > 1))
            {
                var r = yan.OrderByDescending(q => Math.Abs(q.Yer)).ToList();
                double cp = 0, nc = 0;
                for (int i = 0; i < r.Count; i++)
                {
                    double pu = i > 0 ? Math.Abs(r[i - 1].Yer - r[i].Yer) : 0, pd = i < r.Count - 1 ? Math.Abs(r[i].Yer - r[i + 1].Yer) : 0, m = r[i].m, e = r[i].e;
                    if (i > 0 && i < r.Count - 1) { cp += pu + pd; nc += (pu + pd) / 2; }
                    else { cp += Math.PI * m + pu + pd; nc += double.IsNaN(r[i].alfam) ? 2 * m + 0.625 * e + 0.5 * (pu + pd) : 0.5 * pd + r[i].alfam - (2 * m + 0.625 * e); }
                }
                var g = new BulonCompMeth.YieldLineModeller.GocmeSiraGrubu { MomentArm = r.Max(q => q.m), emin = r.Min(q => q.e), leff_Crc = cp, leff_NonC = nc, TekBulonFtRd = FtRd, BoltForceNumbers = r.SelectMany(q => q.no).ToList(), Pitch = Enumerable.Range(1, r.Count - 1).Min(i => Math.Abs(r[i - 1].Yer - r[i].Yer)) };
                g.Calc((float)mplAlin, 0, 0, true);
                Gruplar.Add(g);
            }
        }

        /// <summary>The member's steel fy in kN/m² (S235 where it has none).</summary>
        static double Fy(Frame f) => ((f.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial)?.fy ?? 235) * 1000;

        static ZENTEZO.Structures.Materials.FrameSteelMaterial Malzeme(PartPlate p, Frame f) =>
            p.PlateMaterial ?? f?.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial ?? new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { fy = 235, fu = 360 };

        /// <summary>Bolt and anchor places on the plate, the plate's extent, thickness and fy, the member's half sizes along u and v.</summary>
        Vec2[] BulonYer;
        Vec2 LevhaMin, LevhaMax, ProfilYari;
        double tLevha, fyLevha, BasSomunYari;
        /// <summary>Es / Ec, and the member's end forces under each load case.</summary>
        double nModul = double.NaN;
        /// <summary>Anchors in concrete (their shear with the friction), else bolts (shear with tension, Table 3.4).</summary>
        bool Ankrajli;
        Tesir[] UcTesir;
        Frame Cubuk;
        /// <summary>The column behind the plate (its web's components) and its end forces at the joint by load case.</summary>
        Frame Kolon;
        Tesir[] KolonTesir;

        /// <summary>
        /// EN 1993-1-8 6.2.6.2 (2): the column web's largest longitudinal compression at its root
        /// radius under the combination, σcom,Ed = -N / A + |M2| z / Iy (z = hc / 2 - tfc - rc, its
        /// end forces at the joint); kwc = 1 where σcom,Ed ≤ 0.7 fy,wc, else 1.7 - σcom,Ed / fy,wc.
        /// </summary>
        double Kwc(CombEkYonetmelik cmb, out double sigcom)
        {
            sigcom = 0;
            if (KolonTesir == null) return 1;
            float StrtGpUzak = 0;
            var T = cmb.Res(KolonTesir, Kolon, ref StrtGpUzak);
            double z = Kolon.Height / 2000 - Kolon.Section.tfs / 1000 - ((Kolon.Section as ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection)?.r1 ?? 0) / 1000, fy = Fy(Kolon);
            sigcom = -T.N / (Kolon.Section.Area * 1e-6) + Math.Abs(T.M2) * z / (Kolon.Section.MomentOfInertiaY * 1e-12);
            return sigcom <= 0.7 * fy ? 1 : 1.7 - sigcom / fy;
        }

        /// <summary>
        /// The concrete under the plate: fck (kN/m²) and fjd = βj α fcd (EN 1993-1-8 6.2.5 (7),
        /// βj = 2/3, fcd = fck / 1.5, α = √(Ac1 / Ac0) ≤ 3 of the block's plan Ac1 over the
        /// plate's Ac0).
        /// </summary>
        /// <summary>
        /// A plate bolted against steel (a column's flange, or a plate): the contact bears
        /// linearly as on concrete with n = 1, against fy / γM0 of the steel behind.
        /// </summary>
        internal void CelikTemas(ZENTEZO.Structures.Materials.FrameSteelMaterial celik)
        {
            ConcreteStrength = celik.fy * 1000;
            ConcreteDesignStrength = ConcreteStrength / EC_Func.GamaM0;
            nModul = 1;
        }

        internal void BetonAta(ZENTEZO.Structures.Materials.FrameConcreteMaterial beton, double Ac1)
        {
            ConcreteStrength = beton.fck * 1000;
            double Ac0 = (LevhaMax.X - LevhaMin.X) * (LevhaMax.Y - LevhaMin.Y);
            ConcreteDesignStrength = 2.0 / 3 * ConcreteStrength / 1.5 * Math.Min(Ac1 > Ac0 ? Math.Sqrt(Ac1 / Ac0) : 1, 3);
            nModul = 210000 / beton.E;
        }
        #endregion




        #region Diğer Tüm Gerekli olabilecek Tahkikler

        #region Bulon yok
        /// <summary>
        /// hesabın geri kalanı yapılıyor
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BulonYok(ConnectionGeneral cnn, DocBase dbase)
        {}

        #endregion

        #region Standart Hesap ve Yeni gelen Lineer Kombinasyonka ayrılması
        /// <summary>
        /// cnn = Bu durumda KirisKolonAlinlayanEklenti
        /// </summary>
        /// <param name="EndFrame">Kiriş kolon veya kiris/kolonun ekseninde kirise dik çerçeve
        /// dir burada.</param>
        /// <param name="AlinYapisikFrm">Kiriş kolonun kiriş bağlantıları için Kolon,
        /// ya da Kolon kolon bağlantıları için kolonun ekseninde kirişe dik
        /// çerçeve dir burada.</param>
        /// <param name="KarsiKirisVar">Bu da Comp2 de aynı </param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TempBulonHes StandartCalc(bool DepremselBirlesimTipi, bool SetBoldDesign, Frame EndFrame, Frame AlinYapisikFrm,
            DetailBase cnn, PartPlate Alinlevha, PartPlate BulonYardimLevh, IList<PartGusset> AlinlevhaRijitlestirici,
            double KolonEtKal4BoltAraChck, bool AtlaKolonGovEgilChk, bool KarsiKirisVar, bool SkipComb7ChkZayifYon,
            ConnectionGeneral.PreCalcData PreCalc, out int Hata, out FrameCombGen CombGenerator, DocBase dbase,
            bool SendNull4NoBolts = true, PartPlate BulonLevhayaBagli = null)
        {
            CombGenerator = null;
            Hata = 0;
            // The bolts and anchors through the plate, and the member's end forces.
            var ank = cnn.Anchors.Where(a => a.ConnectedPart.Contains(Alinlevha)).ToList();
            var blt = cnn.Connectors.OfType<BoltConnector>().Where(b => b.ConnectedPart.Contains(Alinlevha)).ToList();
            if (ank.Count + blt.Count == 0)
            {
                Hata = 1;
                if (SendNull4NoBolts) return null;
            }
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(EndFrame, cnn, out _, out Tesir[] ucTesir, out Vector3d ForcePnt);
            if (ucTesir == null)
            {
                Hata = 2;
                return null;
            }
            var tbh = new TempBulonHes(SetBoldDesign, blt, ank, Alinlevha, BulonYardimLevh, ForcePnt, EndFrame.DirectionX, EndFrame.DirectionZ, EndFrame,
                AlinlevhaRijitlestirici, KolonEtKal4BoltAraChck, AlinYapisikFrm, AtlaKolonGovEgilChk, KarsiKirisVar, BulonLevhayaBagli)
            { OutCombColCel = OutComb, UcTesir = ucTesir, Cubuk = EndFrame };
            if (tbh.Kolon != null) TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(tbh.Kolon, cnn, out _, out tbh.KolonTesir);
            // The plate's initial stiffness (6.3) for the member's end spring.
            byte IProfilOrtaKAynakli = 0;
            if (PreCalc != null && tbh.UseBulonYukDagilimECComp)
                (PreCalc.StiffData = PreCalc.StiffData ?? new List<ConnectionGeneral.PreCalcData.StiffnessData>()).Add(new ConnectionGeneral.PreCalcData.StiffnessData(EndFrame, tbh.StiffIniSec(null, ref IProfilOrtaKAynakli)));
            return tbh;
        }

        /// <summary>
        /// Aşağıdaki gibi out dönen kombinasyonlar tanımlar
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OutCombColCel_BA(DetailBase cnn, Frame EndFrame, Vector3d CompressVec, Vector3d M2Vec, Vector3d M3Vec,
        float StrtGpUzak, Tesir[] FrmTes, bool BAVar,
            bool BirlesimKapasiteKombinasyonuEkle, bool AnaTasarimOncesi, out CombHolder OutCombColCel, out CombHolder OutCombColBA,
            out FrameCombGen cgen)
        {
            OutCombColCel = null;
            OutCombColBA = null;
            cgen = null;
        }


        /// <summary>
        /// Yukarıdaki kombinasyonları kullanarak aşağıdaki çözümlemeleri yapar
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RunChecks(bool BulonKesmeDayanimKontrolEt = true)
        {
            var W2W3A = new Vec3();
            CombColCelSon = CombCozLineer(OutCombColCel.Combs, !double.IsNaN(nModul), ref W2W3A, true);
            TahkikBulonLevha(OutCombColCel.Combs, CombColCelSon);
            if (Ankrajli) CheckAnchorCompression(OutCombColCel.Combs, CombColCelSon, null);
            // Beside the linear check, the joint's moment resistance by the component method: its
            // end plate's against the plate, else the column's or the compression's.
            csEC = null;
            foreach (var cs in CombCozECComponent(OutCombColCel.Combs, ref W2W3A, true) ?? new List<CombSonuc>())
            {
                float g = EC_Func.Oran(cs.MjRd, cs.Moment);
                if (cs.MjRdLevha > cs.MjRd * (1 + 1e-9)) GKBetonEzil = Math.Min(GKBetonEzil, g);
                else GKLevha = Math.Min(GKLevha, g);
                if (csEC == null || g < EC_Func.Oran(csEC.MjRd, csEC.Moment)) csEC = cs;
            }
        }

        #endregion

        #region BAEzilHesapBil için çok levhalı olma durumu, ayrıca bunların yeni kuruluşuda var
        /// <summary>
        /// Yeni kuruluşu için yeni bir BAEzilHesapBil sınıfı gerekli
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double OrtakLevhKAl(PartPlate[] BaEzilEngelLevh)
        {return 0;}
        #endregion
        #endregion
        #region Comp7 Katkısının olmadığı durumlar
        internal bool UseBulonYukDagilimECComp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Siralar != null && Siralar.Count > 0 && Cubuk != null; }
        }

        /// <summary>The bolts (places in BulonYer) of each row of Siralar.</summary>
        List<List<int>> SiraNo => Siralar.Select(r => r.Bulonlar[0].Comp5AlinEgil.GocmeBilgisi2.BoltForceNumbers).ToList();

        /// <summary>
        /// EN 1993-1-8 6.2.7.2: the compressed flange's centre on the side isaret presses, hr of
        /// each row to it; the rows beyond the axis on the other side from the farthest in, each
        /// its least T-stub (end plate, column flange, column web in tension), its group's rest
        /// (6.2.7.2 (6)), the compression's rest, Fc = min(Fc,fb,Rd, kwc Fc,wc,Rd, Vwp,Rd / β)
        /// (6.2.7.2 (7)), and below a row over 1.9 Ft,Rd its force by hr / hx (6.2.7.2 (9));
        /// Mj,Rd = Σ hr Ft,r,Rd, and the same of the end plate's T-stubs alone.
        /// </summary>
        double[] SiraKuvvet(double isaret, double kwc, out double[] hr, out double MjRd, out double MjRdLevha)
        {
            var no = SiraNo;
            var u = no.Select(n => BulonYer[n[0]].X * isaret).ToArray();
            var h = hr = u.Select(x => ProfilYari.X - Cubuk.Section.tfs / 2000 - x).ToArray();
            var Ft = new double[u.Length];
            double Fc = Math.Min(Comp7KirGuseBas.FlangeCompressionRd, KolonSis == null ? double.PositiveInfinity : Math.Min(KolonSis.Comp1KolGovKes.WebPlateShearRd, kwc * KolonSis.Comp2KolGovEzil.WebCompressionRd));
            double top = 0, FtRd = (bulday as EC_Func.BulonDayanimEN90)?.Rtens ?? 0, hx = 0, Fx = 0;
            var grup = new double[Gruplar.Count, 2];
            MjRd = MjRdLevha = 0;
            foreach (int i in Enumerable.Range(0, u.Length).Where(i => u[i] < 0).OrderByDescending(i => h[i]))
            {
                var b = Siralar[i].Bulonlar[0];
                double f = Math.Min(b.Comp5AlinEgil.TensionRd, b.Comp4KolBasEgil == null ? double.PositiveInfinity : Math.Min(b.Comp4KolBasEgil.TensionRd, Siralar[i].Govde.WebTensionRd)), fl = b.Comp5AlinEgil.TensionRd;
                var gi = Enumerable.Range(0, Gruplar.Count).Where(g => Gruplar[g].BoltForceNumbers.Contains(no[i][0])).ToList();
                foreach (int g in gi) { f = Math.Min(f, Gruplar[g].TensionRd - grup[g, 0]); fl = Math.Min(fl, Gruplar[g].TensionRd - grup[g, 1]); }
                f = Math.Max(0, Math.Min(f, Fc - top));
                if (hx > 0) f = Math.Min(f, Fx * h[i] / hx);
                else if (f > 1.9 * FtRd * no[i].Count / 2) (hx, Fx) = (h[i], f);
                foreach (int g in gi) { grup[g, 0] += f; grup[g, 1] += Math.Max(0, fl); }
                Ft[i] = f;
                top += f;
                MjRd += f * h[i];
                MjRdLevha += Math.Max(0, fl) * h[i];
            }
            return Ft;
        }




        /// <summary>
        /// Bu yapı elemanı basinc da olsa cekmede olsa 
        /// ikisinin de içinden geçer. Bu yüzden fiziksel olarak
        /// elemanın üst kristali önemlidir. Bu elemanların her biri için ayrı
        /// devrilme aksı kurulur maximum bastığı için orada devrilme yok diyebiliriz
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Rijitlestirici BasincYonUcRij(List<Rijitlestirici> RijitKabulAlin, Vec2 BasincYon, out double YerMax)
        {
            // When null is returned, YerMax is left at double.MinValue, the most negative double,
            // not 0. A caller reading it without checking the return gets a value below every real
            // coordinate.
            YerMax = double.MinValue;
            return null;
        }
        /// <summary>
        /// BasinYonUcRij ile farkı basınca göre değil çekmede en dış yapı
        /// </summary>
        /// <param name="BasincYon"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Rijitlestirici CekmeYonUcRij(List<Rijitlestirici> RijitKabulAlin, Vec2 BasincYon, out double YerMin)
        {
            // When null is returned, YerMin is left at double.MaxValue, above every real
            // coordinate, not 0.
            YerMin = double.MaxValue;
            return null;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[,] StiffIniSec(DocBase dbase, ref byte IProfilOrtaKAynakli)
        {
            // EN 1993-1-8 6.3.1, 6.3.3.1 (μ = 1): each pulled row's keff,r = 1 / Σ 1 / ki, its end
            // plate k5 = 0.9 leff tp³ / m³, against a column its flange k4 = 0.9 leff tfc³ / m³ and
            // web k3, its bolts k10 (Comp10); zeq = Σ keff hr² / Σ keff hr, keq = Σ keff hr / zeq;
            // Sj,ini = E zeq² / (1 / k1 + 1 / k2 + 1 / keq), k1 = 0.38 Avc / (β zeq), k2 the
            // column web in compression (none on a plate). [0, 0] with the +u side pressed, [1, 1]
            // with the -u side (kNm/rad); 0 where no row is pulled.
            if (!UseBulonYukDagilimECComp) return null;
            var S = new double[2, 2];
            var no = SiraNo;
            for (int s = 0; s < 2; s++)
            {
                double isaret = 1 - 2 * s, A = 0, B = 0;
                for (int i = 0; i < no.Count; i++)
                {
                    double u = BulonYer[no[i][0]].X * isaret, hr = ProfilYari.X - Cubuk.Section.tfs / 2000 - u;
                    if (u >= 0) continue;
                    var b = Siralar[i].Bulonlar[0];
                    var t5 = b.Comp5AlinEgil.GocmeBilgisi2;
                    double ters = Math.Pow(t5.MomentArm, 3) / (0.9 * t5.leff * Math.Pow(tLevha, 3)) + 1 / Siralar[i].Bulonlar.Sum(k => k.Comp10BulUza.k10SingleBolt);
                    if (b.Comp4KolBasEgil != null)
                    {
                        var t4 = b.Comp4KolBasEgil.GocmeBilgisi2;
                        ters += Math.Pow(t4.MomentArm, 3) / (0.9 * t4.leff * Math.Pow(Kolon.Section.tfs / 1000, 3)) + 1 / Siralar[i].Govde.k3BoltRow;
                    }
                    A += hr / ters;
                    B += hr * hr / ters;
                }
                if (A <= 0) continue;
                double zeq = B / A, keq = A / zeq;
                double k12 = KolonSis == null ? 0 : zeq / KolonSis.Comp1KolGovKes.k1BoltRow_LevArm + 1 / KolonSis.Comp2KolGovEzil.k2BoltRow;
                S[s, s] = 2.1e8 * zeq * zeq / (k12 + 1 / keq);
                dbase?.Add(DesignMap.Localize("Başlangıç dönme rijitliği ({0}): zeq = {1:0.#} mm, keq = {2:0.###} mm, Sj,ini = {3:0.#} kNm/rad", "Initial rotational stiffness ({0}): zeq = {1:0.#} mm, keq = {2:0.###} mm, Sj,ini = {3:0.#} kNm/rad", isaret > 0 ? "+u" : "-u", zeq * 1000, keq * 1000, S[s, s]));
            }
            return S;
        }
        #region Rijitlestirici Comp1,2,ve3 şartların hesaplanmadığı durum


        /// <summary>
        /// Rijitleme hesaplarında bu bulon sıra
        /// MesafeKabul seçede olsa olmasa da
        /// en dışta bulunuyor olsa bile kesinlikle en dış yapı
        /// içinde değil ise Comp... hesaplarına dahil edilmez
        /// Bu durumda true döner.
        /// <para>--Normalde Comp diğer hesaplar 0 dan büyük bulon ihtiyacı sorar.</para>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SkipCmp123(Rijitlestirici TamRijElemHes)
        {
            return true;
        }
        #endregion

        #region Comp1 Komponent

        /// <summary>
        /// Değişken bir değer olabilir!!!
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double Cmp1Dayan(Rijitlestirici TamRijElemHes)
        {
            return 0;
        }
        #endregion
        #region Comp1 Rijitlestirici

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double Comp1Stiffener(Rijitlestirici TamRijElemHes, Vec2 BasYon, SingleBoltInfo bul)
        {
            return 0;
        }
        #endregion

        #region Comp2 Dayanım
        /// <summary>
        /// Değişken bir değer olabilir!!!
        /// </summary>
        /// <param name="TamRijElemHes"></param>
        /// <param name="dayanim">
        /// True Dayanım Denetimi için, False Rijitlik Denetimi için</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double Cmp2ForUse(Rijitlestirici TamRijElemHes, bool dayanim)
        {
            return 0;
        }
        #endregion
        #region Comp3

        /// <summary>
        /// True Dayanım Denetimi için, False Rijitlik Denetimi için
        /// <param name="BoltRow">True ise bulonlar birbirinden az uzakta bolt rowlar oluşturuyor</param>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double Cmp3ForUse(bool dayanim, bool BoltRow)
        {
            return 0;
        }
        #endregion
        #region Comp7 Bulonların rijitliğin tam içinde olması şartı
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double Cmp7Dayan(Rijitlestirici TamRijElemHes, Vec2 BasYon)
        {
            return 0;
        }
        #endregion
        #endregion
        #region Bulonların kesme basınç akabilme kapasitesi hesaps
        /// <summary>
        /// Bu tipteki sonuçları kullanmadan önce Kombinasyon eklentisi
        /// güncellenmişmi ona bak, eski bir sonu ise tekrar hesaplatılacaktır
        /// </summary>
        /// <param name="OutComb"></param>
        /// <returns>Eğer Kombinasyonda Eksantrisite yoksa ya da Sonsuza kadar
        /// çıkmışsa o da dahil null döner</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<CombSonuc> CombCozECComponent(List<CombEk> OutComb, ref Vec3 W2W3A, bool BasincKontrol)
        {
            // Each combination's M2 about the member's axis on the rows' plastic distribution
            // (SiraKuvvet, its kwc): the pulled rows' Ft,r,Rd MEd / Mj,Rd shared by their bolts,
            // the compressed flange's centre their sum; N is left to the linear check.
            if (!UseBulonYukDagilimECComp) return null;
            var ret = new List<CombSonuc>();
            double As = bulday?.ShowTensionArea() ?? 0;
            var no = SiraNo;
            foreach (var cmb in OutComb)
            {
                float StrtGpUzak = 0;
                var T = cmb.Res(UcTesir, Cubuk, ref StrtGpUzak);
                double isaret = T.M2 < 0 ? -1 : 1, Mo = Math.Abs(T.M2);
                var Ft = SiraKuvvet(isaret, Kwc(cmb, out _), out _, out double MjRd, out double MjRdLevha);
                if (!(MjRd > 0) || double.IsInfinity(MjRd)) return null;
                var F = new double[BulonYer.Length];
                for (int i = 0; i < no.Count; i++)
                    foreach (int k in no[i]) F[k] = Ft[i] / no[i].Count * Mo / MjRd;
                ret.Add(new CombSonuc(cmb, -T.N, null, ref W2W3A, BasincKontrol)
                {
                    Moment = Mo,
                    MjRd = MjRd,
                    MjRdLevha = MjRdLevha,
                    BulonSonuc = F.Select((f, k) => new CombSonuc.BoltResult(f, As > 0 ? f / As : 0, BulonYer[k].X * isaret)).ToArray(),
                    BasincElemaniSonuc0 = new CombSonuc.BoltResult(Ft.Sum() * Mo / MjRd, 0, ProfilYari.X - Cubuk.Section.tfs / 2000),
                });
            }
            return ret;
        }




        /// <summary>
        /// 
        /// </summary>
        /// <param name="BulYayYer">Yayılı Bulon yeri</param>
        /// <param name="N">Burada G olmalı</param>
        /// <param name="M">Burada G olmalı</param>
        /// <param name="RijitKabulAlin"></param>
        /// <param name="cson"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void NMCompMetLevhRij(CombSonuc.BoltResult[] BulYayYer, double N, double M, List<Rijitlestirici> RijitKabulAlin, CombSonuc cson)
        { }

        /// <summary>
        /// Comp7 sistemi ile karşıya taşınan kuvvetleri çözer
        /// Bu taraf doğal olarak sıradaki bulonlara basınç yapabilir ya da çekmeye çalışır
        /// çıkan sonuca bakılır kadar,
        /// 
        /// </summary>
        /// <param name="N">=G Bu kuvvet kolon veya alın levhasından kesme kısmından çıkan Normal kuvvettir</param>
        /// <param name="M">Bu kuvvet kolon veya alın levhasından çıkan Moment kuvvettir.</param>
        /// <param name="cson"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool BasincSistemiCoz(double N, double M, List<Rijitlestirici> RijitKabulAlin, CombSonuc cson)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double[] CekmeSistemiCoz(CombSonuc.BoltResult[] BulYayYer, double N, double M)
        {
            return null;
        }

        /// <summary>
        /// Kontrol ve CombCozEC metotları tam Clone Kodu
        /// Levha kalınlıkları dolduktan sonra ya da RController u kullanmadan önce
        /// tekrar çalıştırılmalıdır.
        /// Chck montajdaki kmabın kontrol edilmesi amacı
        /// Sadece Standart hesap edildikten sonrah çağrılabilir,Standar hesap nedeni
        /// yupsilon değerleri etkiyã çünkü
        /// </summary>
        /// <param name="OutComb"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<CombSonuc> CombCozLineer(List<CombEk> OutComb, bool ForBAHesap, ref Vec3 W2W3A, bool BasincKontrol)
        {
            // Each combination's end forces on the plate, about each of its axes on its own: N
            // (compression positive) with M2 along u, then with M3 along v; the bolts do not
            // take compression, the plate bears on the concrete linearly (or, with no concrete,
            // the bolts take all).
            var ret = new List<CombSonuc>();
            double n = ForBAHesap ? nModul : 0, As = bulday?.ShowTensionArea() ?? 0;
            foreach (var cmb in OutComb)
            {
                float StrtGpUzak = 0;
                var T = cmb.Res(UcTesir, Cubuk, ref StrtGpUzak);
                for (int yon = 0; yon < 2; yon++)
                {
                    double lo = yon == 0 ? LevhaMin.X : LevhaMin.Y, hi = yon == 0 ? LevhaMax.X : LevhaMax.Y, orta = (lo + hi) / 2, L = hi - lo, B = yon == 0 ? LevhaMax.Y - LevhaMin.Y : LevhaMax.X - LevhaMin.X;
                    // About the plate's middle, the edge it presses taken as +.
                    double N = -T.N, Mc = (yon == 0 ? T.M2 : T.M3) - N * orta, isaret = Mc < 0 ? -1 : 1, Mo = Math.Abs(Mc);
                    var y = BulonYer.Select(p => ((yon == 0 ? p.X : p.Y) - orta) * isaret).ToArray();
                    var F = new double[y.Length];
                    double sig = Lineer(N, Mo, L, B, y, As, n, F);
                    // The member's faces in these axes: the pressed plate beyond the one (c) and
                    // the pulled bolts beyond the other (yf).
                    double hp = yon == 0 ? ProfilYari.X : ProfilYari.Y, c = L / 2 + orta * isaret - hp, yf = -orta * isaret - hp;
                    var cs = new CombSonuc(cmb, N, null, ref W2W3A, BasincKontrol)
                    {
                        Moment = Mo,
                        PlateStress = sig,
                        BulonSonuc = y.Select((yi, i) => new CombSonuc.BoltResult(F[i], As > 0 ? F[i] / As : 0, yi)).ToArray(),
                        BasincElemaniSonuc0 = new CombSonuc.BoltResult(Math.Sqrt(T.V2 * T.V2 + T.V3 * T.V3), sig, c),
                        BasincElemaniSonuc1 = new CombSonuc.BoltResult(0, B, yf),
                    };
                    ret.Add(cs);
                }
            }
            return ret;
        }

        /// <summary>
        /// A plate of length L and width B on concrete under N (compression positive) and M ≥ 0
        /// about its middle pressing its +y edge, held by bolts of area As at y; n = Es / Ec (0:
        /// no concrete). The bolts' tensions in F, and the concrete's largest stress: the whole
        /// plate pressed where N / A + M / W leaves no tension, else a linear block over the
        /// depth x where N and M balance with the bolts beyond it, σs = n σc (z - x) / x, else
        /// (the plate lifts off) the bolts alone, linearly over their places.
        /// </summary>
        internal static double Lineer(double N, double M, double L, double B, double[] y, double As, double n, double[] F)
        {
            Array.Clear(F, 0, F.Length);
            if (n > 0 && N > 0 && M <= N * L / 6) return N / (B * L) + 6 * M / (B * L * L);
            double a(double x) => 0.5 * B * x - y.Where(yi => L / 2 - yi > x).Sum(yi => As * n * (L / 2 - yi - x) / x);
            double b(double x) => 0.5 * B * x * (L / 2 - x / 3) + y.Where(yi => L / 2 - yi > x).Sum(yi => As * n * (L / 2 - yi - x) / x * (-yi));
            double g(double x) => a(x) * M - b(x) * N;
            double x0 = 1e-9 * L, x1 = L;
            if (n > 0 && g(x0) < 0 && g(x1) > 0)
            {
                for (int i = 0; i < 100; i++) { double xm = (x0 + x1) / 2; if (g(xm) < 0) x0 = xm; else x1 = xm; }
                double xs = (x0 + x1) / 2, sig = Math.Abs(b(xs)) > Math.Abs(a(xs)) * L * 1e-6 ? M / b(xs) : N / a(xs);
                for (int i = 0; i < y.Length; i++) F[i] = L / 2 - y[i] > xs ? As * n * sig * (L / 2 - y[i] - xs) / xs : 0;
                return sig;
            }
            // The plate off the concrete: F = α + β y with Σ F = -N, Σ F y = -M.
            int k = y.Length;
            double Sy = y.Sum(), Syy = y.Sum(v => v * v), det = k * Syy - Sy * Sy;
            for (int i = 0; i < k; i++)
                F[i] = det > 1e-12 ? ((-N * Syy + M * Sy) + (-M * k + N * Sy) * y[i]) / det : -N / k;
            return 0;
        }



        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool KontrolLineer(KesitMekBil MekBil,
            double TEKabul, CombSonuc.BoltResult[] BulKuvGer,
            double LevhGer, double Nhedef, double Mhedef, bool BAHesap, DocBase dbase)
        {
            return true;
        }




        /// <summary>
        /// Alınlevha ya da kolon kesitindeki Nodlardan oluşan elemanlarda 
        /// çekmenin de basmanında en kritik noktalardaki gerilmenin hangileri
        /// olduğu bulunmaktadır.
        /// </summary>
        /// <param name="MekBil">KOlon Kesiti ya da Alınlevha kesiti ola bilir</param>
        /// <param name="TEYer">Teta Elastic yeri</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vec2 NMLevhaGerBirim(KesitMekBil MekBil, double TEYer, bool BAGerilme)
        {
            return default(Vec2);
        }

        /// <summary>
        /// Eğer BAHesap ise BAGerilmeler alir gerilmeyi
        /// </summary>
        /// <param name="ForBAHesap"></param>
        /// <returns>Levha kenarları AE ya da BA kesitleri ayrı geliyor
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vec2[] LevhaKenarUse(bool ForBAHesap)
        { return null; }

        /// <summary>
        /// BasincYon göre kesitin hizalanması
        /// </summary>
        /// <param name="LevhaKenar"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KesitCevir(Vec2 BasincYon, bool ForBAHesap, out Vec2[] LevhaKenar)
        {
            LevhaKenar = null;
        }

        #endregion

        #region 7.4.3.2 HepsiTemas Temas durumunda Bulon tahkiki

        /// <summary>
        /// CombBulonKesmeKol edildikten sonra çalıştır bunun için
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void TahkikBulonLevha(List<CombEk> OutCombBulon,
            List<CombSonuc> CombBulonSon)
        {
            // Per combination and axis: the most pulled bolt against Ft,Rd and the shear against
            // the friction 0.2 Nc,Ed and the bolts' Fv,Rd (EN 1993-1-8 6.2.2 (6)-(8)); the
            // plate's bending at the member's faces, the concrete's pressure over the plate's
            // projection (c) and the bolts' pull beyond the faces over its width, against
            // fy t² / (4 γM0); the concrete against fjd; the anchors' bond (ankKenet) against
            // the most pulled one.
            GKBulon = GKLevha = GKBetonEzil = float.PositiveInfinity;
            if (ankKenet != null) ankKenet.GuvenlikKats = float.PositiveInfinity;
            double mRd = fyLevha * tLevha * tLevha / (4 * EC_Func.GamaM0);
            int k = 0;
            foreach (var cs in CombBulonSon)
            {
                double Fmax = cs.BulonSonuc.Length > 0 ? cs.BulonSonuc.Max(r => r.Force) : 0, V = cs.BasincElemaniSonuc0.Force, c = Math.Max(0, cs.BasincElemaniSonuc0.Location), B = cs.BasincElemaniSonuc1.Stress, yf = cs.BasincElemaniSonuc1.Location;
                double gb = bulday == null ? (Fmax > 0 || V > 0 ? 0 : float.PositiveInfinity) : Ankrajli
                    ? Math.Min(bulday.GuvTension(cs.Komb, (float)Fmax), EC_Func.Oran(0.2 * Math.Max(0, cs.Axial) + cs.BulonSonuc.Length * bulday.KesmeKap(), V))
                    : bulday.GuvTensionShear(cs.Komb, (float)Math.Max(0, Fmax), (float)(V / Math.Max(1, cs.BulonSonuc.Length)));
                double mt = cs.BulonSonuc.Where(r => r.Force > 0).Sum(r => r.Force * Math.Max(0, yf - r.Location)) / B;
                double gl = EC_Func.Oran(mRd, Math.Max(cs.PlateStress * c * c / 2, mt));
                double gc = BAEzilTahkikAtla || cs.PlateStress <= 0 ? float.PositiveInfinity : EC_Func.Oran(ConcreteDesignStrength, cs.PlateStress);
                // The components along u (each combination's first result): each row's pull on its
                // end plate T-stub, on the column flange's and web in tension, the rows' sum on the
                // column web in shear and compression.
                if (Siralar != null && k++ % 2 == 0)
                {
                    double Ft = 0;
                    foreach (var (bulonlar, govde) in Siralar)
                    {
                        var b = bulonlar[0];
                        double F = b.Comp5AlinEgil.GocmeBilgisi2.FTop(cs.BulonSonuc);
                        Ft += F;
                        gl = Math.Min(gl, EC_Func.Oran(b.Comp5AlinEgil.TensionRd, F));
                        gc = Math.Min(gc, govde == null ? float.PositiveInfinity : EC_Func.Oran(Math.Min(b.Comp4KolBasEgil.TensionRd, govde.WebTensionRd), F));
                    }
                    gc = Math.Min(gc, KolonSis == null ? float.PositiveInfinity : EC_Func.Oran(Math.Min(KolonSis.Comp1KolGovKes.WebPlateShearRd, Kwc(cs.Komb, out _) * KolonSis.Comp2KolGovEzil.WebCompressionRd), Ft));
                    gc = Math.Min(gc, EC_Func.Oran(Comp7KirGuseBas.FlangeCompressionRd, Ft));
                    foreach (var g in Gruplar) gl = Math.Min(gl, EC_Func.Oran(g.TensionRd, g.FTop(cs.BulonSonuc)));
                }
                if (csBulLevh == null || Math.Min(gb, Math.Min(gl, gc)) < Math.Min(GKBulon, Math.Min(GKLevha, GKBetonEzil))) csBulLevh = cs;
                GKBulon = Math.Min(GKBulon, gb);
                if (ankKenet != null) ankKenet.GuvenlikKats = Math.Min(ankKenet.GuvenlikKats, EC_Func.Oran(ankKenet.CekmeKap, Math.Max(0, Fmax)));
                GKLevha = Math.Min(GKLevha, gl);
                GKBetonEzil = (float)Math.Min(GKBetonEzil, gc);
            }
        }




        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CheckAnchorCompression(List<CombEk> OutCombBA,
            List<CombSonuc> CombBASon, AnchorBolt anch)
        {
            // EN 1993-1-8 6.2.5, 6.2.6.9: the base plate's equivalent T-stubs in compression about
            // the column's section (the anchors, anch, take none), c = t √(fy / (3 fjd γM0))
            // beyond its faces, outward to the plate's edges, inward to half the flanges' clear
            // distance: each flange's beff leff = min(b + 2c, B) (tf + c + c'), the web's (h - 2 tf
            // - 2c) (tw + 2c) where it is longer than 2c (a section not an I: (b + 2c) (h + 2c)).
            // Nc,Rd = fjd Σ A against N (6.2.8.2), and along the section's height (each
            // combination's first result) the pressed flange's Fc,fl,Rd = fjd Af against N / 2 +
            // M / (h - tf) (6.2.8.3).
            if (Cubuk == null || !(ConcreteDesignStrength > 0)) return;
            double h = Cubuk.Height / 1000, b = Cubuk.Width / 1000, L = LevhaMax.X - LevhaMin.X, B = LevhaMax.Y - LevhaMin.Y;
            bool I = Cubuk.Section is ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection;
            double tf = Cubuk.Section.tfs / 1000, tw = Cubuk.Section.tw / 1000;
            cBasinc = tLevha * Math.Sqrt(fyLevha / (3 * ConcreteDesignStrength * EC_Func.GamaM0));
            double c = cBasinc, ic = Math.Min(c, I ? (h - 2 * tf) / 2 : c);
            AfBasinc = Math.Min(b + 2 * c, B) * ((I ? tf + ic : h + c) + Math.Min(c, (L - h) / 2));
            AwBasinc = I && h - 2 * tf > 2 * c ? (h - 2 * tf - 2 * c) * (tw + 2 * c) : 0;
            double Nc = NcBasinc = ConcreteDesignStrength * (I ? 2 * AfBasinc + AwBasinc : AfBasinc), Ffl = ConcreteDesignStrength * AfBasinc;
            GKBasinc = float.PositiveInfinity;
            for (int k = 0; k < CombBASon.Count; k++)
            {
                var cs = CombBASon[k];
                double N = Math.Max(0, cs.Axial), F = I && k % 2 == 0 ? N / 2 + cs.Moment / (h - tf) : 0;
                GKBasinc = Math.Min(GKBasinc, Math.Min(EC_Func.Oran(Nc, N), EC_Func.Oran(Ffl, F)));
            }
            GKBetonEzil = Math.Min(GKBetonEzil, GKBasinc);
        }

        /// <summary>The base's T-stubs in compression: c, a flange's and the web's areas (m, m²) and their safety.</summary>
        double cBasinc, AfBasinc, AwBasinc, NcBasinc;
        float GKBasinc = float.NaN;
        #endregion
        #region Çıktı oluşturma

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CiktiOlus(Bir b, DocBase dbase)
        {
            if (dbase == null || csBulLevh == null) return;
            var cs = csBulLevh;
            dbase.Add(DesignMap.Localize("{0}: N = {1:0.##} kN, M = {2:0.###} kNm, V = {3:0.##} kN (basınç +)", "{0}: N = {1:0.##} kN, M = {2:0.###} kNm, V = {3:0.##} kN (compression +)", cs.Komb, cs.Axial, cs.Moment, cs.BasincElemaniSonuc0.Force));
            bulday?.CiktiOlus(b, dbase, (float)(cs.BulonSonuc.Length > 0 ? cs.BulonSonuc.Max(r => r.Force) : 0), Ankrajli ? 0 : (float)(cs.BasincElemaniSonuc0.Force / Math.Max(1, cs.BulonSonuc.Length)), (float)GKBulon);
            ankKenet?.CiktiOlus(b, dbase);
            if (!float.IsNaN(GKBasinc))
                dbase.Add(DesignMap.Localize("Basınçta eşdeğer T parçaları (6.2.5): c = {0:0.##} mm, başlık {1:0} mm², gövde {2:0} mm², Fc,fl,Rd = {3:0.##} kN, Nc,Rd = {4:0.##} kN, güvenlik {5:0.###}", "Equivalent T-stubs in compression (6.2.5): c = {0:0.##} mm, flange {1:0} mm², web {2:0} mm², Fc,fl,Rd = {3:0.##} kN, Nc,Rd = {4:0.##} kN, safety {5:0.###}",
                    cBasinc * 1000, AfBasinc * 1e6, AwBasinc * 1e6, ConcreteDesignStrength * AfBasinc, NcBasinc, GKBasinc));
            if (nModul == 1)
                dbase.Add(DesignMap.Localize("Temas: σ = {0:0.###} MPa, fy / γM0 = {1:0.###} MPa, güvenlik {2:0.###}", "Contact: σ = {0:0.###} MPa, fy / γM0 = {1:0.###} MPa, safety {2:0.###}", cs.PlateStress / 1000, ConcreteDesignStrength / 1000, GKBetonEzil));
            else
                dbase.Add(DesignMap.Localize("Beton: σc = {0:0.###} MPa, fjd = {1:0.###} MPa, güvenlik {2:0.###}", "Concrete: σc = {0:0.###} MPa, fjd = {1:0.###} MPa, safety {2:0.###}", cs.PlateStress / 1000, ConcreteDesignStrength / 1000, GKBetonEzil));
            dbase.Add(DesignMap.Localize("Levha: t = {0:0.#} mm, fy t² / 4 = {1:0.###} kNm/m, güvenlik {2:0.###}", "Plate: t = {0:0.#} mm, fy t² / 4 = {1:0.###} kNm/m, safety {2:0.###}", tLevha * 1000, fyLevha * tLevha * tLevha / 4, GKLevha));
            int sn = 0;
            foreach (var (bulonlar, govde) in Siralar ?? new List<(List<SingleBoltInfo>, SingleBoltInfo.Comp3)>())
            {
                var a = bulonlar[0].Comp5AlinEgil.GocmeBilgisi2;
                dbase.Add(DesignMap.Localize("Sıra {0}: alın levha T parçası m = {1:0.##} mm, leff = {2:0.##} mm, FT,Rd = {3:0.##} kN", "Row {0}: end plate T-stub m = {1:0.##} mm, leff = {2:0.##} mm, FT,Rd = {3:0.##} kN", ++sn, a.MomentArm * 1000, a.leff * 1000, a.TensionRd)
                    + (govde == null ? "" : DesignMap.Localize("; kolon başlığı {0:0.##} kN, gövdesi çekmede {1:0.##} kN", "; column flange {0:0.##} kN, its web in tension {1:0.##} kN", bulonlar[0].Comp4KolBasEgil.TensionRd, govde.WebTensionRd)));
            }
            foreach (var g in Gruplar ?? new List<BulonCompMeth.YieldLineModeller.GocmeSiraGrubu>())
                dbase.Add(DesignMap.Localize("Sıra grubu ({0} bulon, p = {1:0.#} mm): leff = {2:0.##} mm, FT,Rd = {3:0.##} kN", "Row group ({0} bolts, p = {1:0.#} mm): leff = {2:0.##} mm, FT,Rd = {3:0.##} kN", g.BoltForceNumbers.Count, g.Pitch * 1000, g.leff * 1000, g.TensionRd));
            if (Comp7KirGuseBas != null)
                dbase.Add(DesignMap.Localize("Kiriş başlığı basınçta: Fc,fb,Rd = {0:0.##} kN{1}", "Beam flange in compression: Fc,fb,Rd = {0:0.##} kN{1}", Comp7KirGuseBas.FlangeCompressionRd, Comp7KirGuseBas.Elastik ? " (Wel)" : ""));
            if (csEC != null)
                dbase.Add(DesignMap.Localize("Bileşen yöntemi (6.2.7.2), {0}: Ft,r,Rd = {1} kN, Mj,Rd = {2:0.##} kNm (alın levhası {3:0.##} kNm), Mj,Ed = {4:0.##} kNm, güvenlik {5:0.###}", "Component method (6.2.7.2), {0}: Ft,r,Rd = {1} kN, Mj,Rd = {2:0.##} kNm (end plate {3:0.##} kNm), Mj,Ed = {4:0.##} kNm, safety {5:0.###}",
                    csEC.Komb, string.Join(", ", SiraNo.Select(n => (csEC.BulonSonuc[n[0]].Force * n.Count * csEC.MjRd / csEC.Moment).ToString("0.##"))), csEC.MjRd, csEC.MjRdLevha, csEC.Moment, EC_Func.Oran(csEC.MjRd, csEC.Moment)));
            byte IProfilOrtaKAynakli = 0;
            StiffIniSec(dbase, ref IProfilOrtaKAynakli);
            if (KolonSis != null)
            {
                double kwc = Kwc(cs.Komb, out double sigcom);
                dbase.Add(DesignMap.Localize("Kolon gövdesi: kesme Vwp,Rd / β = {0:0.##} kN, basınç σcom,Ed = {3:0.##} MPa, kwc = {4:0.###}, Fc,wc,Rd = {1:0.##} kN, güvenlik {2:0.###}", "Column web: shear Vwp,Rd / β = {0:0.##} kN, compression σcom,Ed = {3:0.##} MPa, kwc = {4:0.###}, Fc,wc,Rd = {1:0.##} kN, safety {2:0.###}", KolonSis.Comp1KolGovKes.WebPlateShearRd, kwc * KolonSis.Comp2KolGovEzil.WebCompressionRd, GKBetonEzil, sigcom / 1000, kwc));
            }
        }

        internal double BetonMaksimumGerilme
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return CombColCelSon == null || CombColCelSon.Count == 0 ? 0 : CombColCelSon.Max(c => c.PlateStress); }
        }
        #endregion
    }
}
