using BaseDefinitions;
using Genel;
using KesitHesap.Conn;
using static KesitHesap.DesignMap;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using StaticFunc;

namespace KesitHesap
{
    /// <summary>
    /// Shared base for the code-specific structure checks; TS500StrucCheck derives from it. It is
    /// abstract, so only a subclass is ever created.
    /// </summary>
    public abstract class TasarStrucCheck : Savable
    {
        /// <summary>
        /// DirectSolver ile bütün olay SÇHTD 2007'deki gibi bir sonuç veriyor.
        /// Nodal displacementler aynı DirectSolver tarafından veriliyor.
        /// Gerçekten sıçramalı bir değişim 5300 vs 1013054 Joint değeri için görülüyor.
        /// </summary>
        public TemelFESistem TemelFE { get { return null; } }
        public TS500StrucCheck ToTS500 { get { return this as TS500StrucCheck; } }
        /// <summary>
        /// Protected, so only derived checks can call this constructor.
        /// </summary>
        protected TasarStrucCheck()
        {
        }

        /// <summary>
        /// Unlike the fields below, this one has no NonSerialized mark, so the overturning result
        /// is part of the saved state.
        /// </summary>
        public DevrilmeTahkik DevTah;
        /// <summary>
        /// Kept out of serialization, so after loading this field holds no model until it is built
        /// again; do not read it before that.
        /// </summary>
        [NonSerialized]
        TemelFESistem temelfe;

        /// <summary>
        /// These working lookups, like temelfe, are kept out of serialization and carry nothing
        /// across a save and load.
        /// </summary>
        [NonSerialized]
        internal Dictionary<Frame, List<TS648FrameCheck.KirisTutYuzey>> KirYuzTut;

        [NonSerialized]
        internal Dictionary<DetailBase, SolidWeldConnection.DuzlemSistemi> BoruKutuBirlesKontrol;

        [NonSerialized]
        internal Dictionary<FloorKompozit, DosemeKirisleri> DosemeKirisHeps;


        /// <summary>
        /// FE Sistemi
        /// </summary>
        public class TemelFESistem
        {
            const double ParcaBol = 0.3;
            /// <summary>
            /// Internal, so a foundation FE system can only be created from inside this assembly.
            /// </summary>
            internal TemelFESistem()
            {
            }

            internal bool ModellemeHatasi;

            internal Dictionary<Frame, StaFoundToFeFrm> StaFd2FE;

            /// <summary>
            /// ForceDesign olur sınırlı olarak kullanılanlar Düğüm noktaları ve Kesit Alanları
            /// ModelOlustur edildikten sonra kesit varsa Zinfill dikdörtgen olursa alan 4 düğüm
            /// tetrahedral olursa 3 düğüm
            /// </summary>
            public SonluEleman.FEModel ModelOlustur()
            {
                return null;
            }
            /// <summary>
            /// Eğimli bir temale da [localX,localY] vs düzlem şaşırıyor. Basit çözüm ilk ikisini dene olmuyorsa global zyx
            /// </summary>
            private static List<NodeSt> FindForceNodes(NodeSt[] Nodes,StructureElement tem,StructureElement[] InnerMsh,out NodeFE[] EkleNdFe)
            {
                EkleNdFe = null;
                return null;
            }

            internal static void TemelKuvvetAktaranSonluElemanlar(StructureElement tem,List<FrameFE> ForceFrames, List<NodeShells> ForceShells)
            {
            }
            /// <summary>
            /// Mesh halindeki kat plaklarını bulur. (Bunda hacim bilgileri gerekmiyor)
            /// Halbuki SelectJnt bütün yapı için çözüm yapıyor. Bunu FEModeli girdi olarak alsa kullanıma daha açık oluyor.
            /// </summary>
            private static SonluEleman.Joint SelectJnt(Vector3d ForceLocation, out Vector3d Force2Loc, SonluEleman.FEModel fe)
            {
                Force2Loc = default(Vector3d);
                return null;
            }

            /// <param name="lcaseSta">Model olan yapıda mevcut olması gereken lcase'ler</param>
            /// <param name="AbsYer">Mutlak yer kotu ( deprem moment coidleri dikkate alınımor )</param>
            internal Tesir[] FrmReact(Frame frm, IList<LoadCase> lcaseSta, double AbsYer)
            {
                return null;
            }
            /// <param name="AbsYer">[FSTND,NTS]</param>
            internal double[][] FrmReact(Frame frm, IList<LoadCase> lcaseSta, double[] AbsYer, bool Moment)
            {
                return null;
            }
            /// <param name="AbsYer">[FSTND,NTS]</param>
            internal double[][][] FrmYerd(Frame frm, IList<LoadCase> lcaseSta, double[] AbsYer, out SonluEleman.Frame[] FrameKars)
            {
                FrameKars = null;
                return null;
            }
            internal static NodeSt[] DisDugumNoktalariSirali(Frame tem)
            {
                return null;
            }
            internal class StaFoundToFeFrm
            {
                internal Frame StaFrm;

                internal double[] LenFromStartGP;

                /// <summary>
                /// Both arrays are stored as references, not copies, so later changes the caller
                /// makes to LenFromStartGP show through here.
                /// </summary>
                internal StaFoundToFeFrm(Frame StaFrm, SonluEleman.Frame[] FeFrames,double[] LenFromStartGP)
                {
                    this.StaFrm = StaFrm;
                    this.LenFromStartGP = LenFromStartGP;
                }
                public override string ToString()
                {
                    return null;
                }
            }
            internal class NodeShells
            {
                internal List<ShellFE> Shells;
                int[] ShllSrbNo;

                internal NodeShells(NodeSt node)
                {
                }
                internal static void ForceShellEkle(ShellUserGroup feSw,List<NodeSt> Ekle,NodeFE[] EkleNdFe, List<NodeShells> ForceShells)
                {
                }
                internal void AddedAllShells(Dictionary<ShellFE,Vector[]> ShellResAll, LoadCase[] YapiLoadCases)
                {
                }
                /// <summary>
                /// Vektörde içerme durumu direk aynı index açısından. Yukarda Yapı Yükleme durumları Kesitte aktif olmayabilir.
                /// </summary>
                internal Tesir[] CalcForceAtPoint(Vector3d Loc, Dictionary<ShellFE, Vector[]> ShellResAll)
                {
                    return null;
                }
                internal void AddLoad2FE(Dictionary<ShellFE,Vector[]> ShellResAll, SonluEleman.FEModel fe)
                {
                }
                Tesir YukTasi(int SrbNo, Vector VecAll, ref Vector3d Force2Loc)
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// Kesit Tesirlerinden bulunan Moment
        /// </summary>
        public class DevrilmeTahkik : Savable
        {
            public double GuvenlikKats
            {
                get { return 0; }
            }
            public double DuseyKuvTop;
            /// <summary>
            /// Each entry is a YuklemeDevrilme, and each of those is built from a single LoadCase.
            /// </summary>
            public List<YuklemeDevrilme> DevirKarsiGK;
            /// <summary>
            /// Bkz SS-362
            /// </summary>
            public bool DuseyYukDevrilme;
            internal DevrilmeTahkik(Vec2[] DevrCev, Vec2 DuseyKuvMer, Vec2 KuvKol, Vec2 MomKarsi, double DuseyKuvTop)
            {
            }
            /// <summary>
            /// 2*(MpForce/zb)*(zb-zt-tt-tb)
            /// MpFoce: Tesir ile bulunan kesit tipine etki eden momenti, zb: kesitin yükseklik merkezinden alt lifine olan mesafe,
            /// zt: kesitin yükseklik merkezinden üst lifine olan mesafe
            /// </summary>
            public static double DepremDevrilmeMomenti(LoadCase item,double ZAlt, out double DevirenKuvvet, out double DevirenKuvvetZAltYok_DEBUG)
            {
                DevirenKuvvet = 0;
                DevirenKuvvetZAltYok_DEBUG = 0;
                return 0;
            }

            /*[-DevirenMoment-DevirenKuvvet*ZAlt -DevirenKuvvet*ZAlt < 0]
             * Normal kuvvetten gelem devirenKuvvet fazladan alttan ZAlt kadar etki ediyor
             * bu negatif iken ters moment yaparak [TasarStrucCheck.GuvenlikKats]'da azaltacaktır Bkz BASFT-379
             * ZAlt kotuna son geçilen araya bir yere yerleştirildiğinde  devirmeDevirmiyor diye model tsrl geçmiyor.
             */

          
            public class YuklemeDevrilme : Savable
            {
                /// <summary>
                /// The constructor takes these values in a different order:
                /// DevirenKuvvetZAltYok_DEBUG comes second, before MomKarsi2. Positional calls must
                /// follow the constructor signature, not this field order.
                /// </summary>
                public double DevirenMoment;
                public double MomKarsi2;
                public double DevirenKuvvet;
                public double ZAlt;
                public double DevirenKuvvetZAltYok_DEBUG;
                int lcaseId;
                /// <summary>
                /// Kesitin Mutlak100*Yer Mutlak Yer==0 ise 1 artı Mutlak Yer 
                /// 2 KAT --> 00+1-1 = 00/0 = 0/0. 
                /// 2 KAT --> 10+1-1 = 10/1
                /// 2 KAT --> 11+1-1 = 11/1
                /// 2 KAT --> 20+1-1 = 20/2
                /// 2 KAT --> 21+1-1 = 21/2
                /// Min Max için bölünme hatası olmaz. Kat bitimleri max seçilmesi gerekir
                /// BASFT-838
                /// Eğer deprem kuvveti altta etiyorsa v2019 öncesi devrilme yapıyordu. Eski modellende bu durum da çalışması icin SafetyFactor>0 yaptım
                /// </summary>
                public double SafetyFactor
                {
                    get { return 0; }
                }
                /// <param name="DevirenMoment">coid*Devren Çapraz</param>
                /// <param name="MomKarsi2">Karşı koyan Çapraz</param>
                /// <param name="DevirenKuvvet">DEpremden nedeniyle</param>
                /// <param name="ZAlt">DEpremden nedeniyle deviren kuvvetin etki yüksekliği</param>
                public YuklemeDevrilme(double DevirenMoment,double DevirenKuvvetZAltYok_DEBUG, double MomKarsi2, double DevirenKuvvet, double ZAlt, LoadCase LCase)
                {
                }

                protected override void OnSaving()
                {
                }

                protected override void ObjectCreated()
                {
                }
            }
        }

    }
}
