/*
 * Declares a TempBirlBase check built from frames, a BraceGusset main plate, a connector list and
 * precomputed data, keeping FrameToLev entries in FrameBag along with plate thickness, yield and
 * elastic values. FrameCalc carries a frame's weld list, bolt data and a fixed-size plate array.
 * FrameToLev extends it with weld stresses, bolt checks and Whitmore-section values, and
 * KuvvetDayanimThoPar groups force and resistance figures for one weld. The static BulonTanim
 * prunes a FrameCalc list by comparing each frame's axis with the main plate's orientation.
 */
using System;
using System.Collections.Generic;
using nDocument;
using Genel;
using static KesitHesap.Conn.ConnectionGeneral;
using BaseDefinitions;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using Metraj;
using static nDocument.Spcl;

namespace KesitHesap.Conn.Temp
{
    internal class MakCapBir : TempBirlBase
    {
        FrameToLev fbAna;
        internal List<FrameToLev> FrameBag;
        List<Connector> Conn4Calc;
        byte HataDiger;
        float tLev;
        float FyLevh;
        float ElasLevh;
        double GKKayALL;
        double GKBulonALL;
        double GKLevhALL;
        internal MakCapBir(bool SetBoldDesign, IList<Frame> frames, BraceGusset MainPlate, IList<Connector> ConnToSrch, PreCalcData PreCalc, DetailBase conn4FrmUcBilgi, IList<BracePlateStiffener> SkipPlates, IList<ZENTEZO.Structures.StructureElements.Frames.Frame> AnaMesnetFrame)
        {
        }

        internal bool KaynakVar { get { return true; } }
        internal bool BulonVar { get { return true; } }

        private static void KaynakMukavemetOzellik(FrameToLev fb, BraceGusset MainPlate, List<TemelHatalar> KonsHata)
        {
        }
        /// <summary>
        /// Mutates FrmBag in place, so the caller sees the pruned list; no new list is returned.
        /// </summary>
        internal static void BulonTanim(List<BoltLinear> BoltsAll, List<FrameCalc> FrmBag,
            PartPlate PartPlate, Vector3d PlateV1,
            Vector3d PlateV2, Vector3d PlatePos)
        {
            // For each plate in NormalOtherFacePlates, the frame direction is the vector from the
            // frame's End beam-axis point to its Origin point, and a plane through the zero point
            // with that vector as normal is compared with the main plate's normal.
            foreach(var item in PartPlate.NormalOtherFacePlates)
            {
                // The test passes only when CosToAcuteAngle of that angle exceeds
                // Math.Cos(45.ToRad()), about 0.7071: a value of 0.9 removes the frame, while 0.5
                // or exactly 0.7071 keeps it because the comparison is strict.
                if (Vector3d.CosToAcuteAngle(
                    PartPlate.Plane.Normal.AngleToPlane(Plane.FromOriginAndNormal(
                    Vector3d.Zero,
                    item.Frame.BeamAxis(EndPoint.Origin) - item.Frame.BeamAxis(EndPoint.End)))) > Math.Cos(45.ToRad()))
                {
                    // RemoveAll drops every FrmBag entry whose frame equals item.Frame under ==,
                    // duplicates included; if the frame is absent or an earlier plate already
                    // removed it, nothing changes.
                    FrmBag.RemoveAll(f => f.frame == item.Frame);
                }
            }
        }

        internal static void KaynTanim(PartPlate MainPlate, Weld WeldAlınPlate, Vector3d PlateV1, Vector3d PlateV2, Vector3d PlatePos, List<FrameCalc> FrmBag)
        {
        }
        internal void RunChecks()
        {
        }

        /// <summary>
        /// dbase and mac2 are optional and default to null, so callers may omit them.
        /// </summary>
        private float RunChecksAlt(FrameToLev fb, float ParalelKuvvet, float DikKuvvet, float MDesignEk, DocBase dbase = null, TableMacro mac2 = null)
        {
            return 0;
        }

        internal void CiktiOlus(Genel.Bir b, DocBase dbase)
        {
        }
        internal class FrameCalc
        {
            /// <summary>
            /// These reference fields have no initializer and the constructor does not create them,
            /// so they stay null until something assigns them.
            /// </summary>
            internal List<KaynakBilgisi> welds;
            internal List<double> BulCap;
            internal KaynakBirimKuvvetHesap weldUnitForce;
            internal Frame frame;
            internal float EtKalin;
            internal int CubukCiftTesir;
            internal Weld WeldAlınPlate;
            internal BoltLinear Connbolt;
            internal byte HepsiKut;
            internal double[] PlateCekmeDayanim;
            internal int BulonSa;
            internal class KaynakBilgisi
            {
                internal FrameToLev.KuvvetDayanimThoPar forceSystem;
                internal KaynakBurulHes.Kaynak Burulma;
                
                internal double weldLeg;
                internal double KayGercekUzn;
                internal double KayHesapUz;
                internal double calcWeldArea;
                internal int weldSide;

                internal bool Skip;

                internal Weld Weld;
                internal double MaxUzAzaltma;

                /// <summary>
                /// Kay2aKisalt defaults to true, so a caller must pass false explicitly to turn it
                /// off.
                /// </summary>
                internal KaynakBilgisi(Vec2 YerI, Vec2 YerJ, double KayKal, Weld Weld, bool Kay2aKisalt = true)
                {
                }
                internal Vec2 Orta() { return null; }
                public override string ToString()
                {
                    return null;
                }
            }

            internal FrameCalc(Frame frm)
            {
                // Only frame and PlateCekmeDayanim are set here; every numeric field keeps its
                // default of zero.
                this.frame = frm;
                // Fixed length of 20, with valid indexes 0 to 19 and every element zero until
                // written; an index of 20 or above throws IndexOutOfRangeException.
                PlateCekmeDayanim =  new double[20];
            }
            internal Vec2 V2V3Carp(Vector3d PlateNor)
            {
                return null;
            }
            public override string ToString()
            {
                return null;
            }
        }
        /// <summary>
        /// Inherits all of FrameCalc's frame, weld and bolt fields, so each FrameToLev can also be
        /// stored in a List&lt;FrameCalc&gt;.
        /// </summary>
        internal class FrameToLev : FrameCalc
        {
            internal double frameWeldLength;
            internal double Eksant;
            internal double weldResistanceMoment;

            internal double FrameLength;

            internal KaynakGerilmeDayanim kayDay;
            internal FuncConn.BoltAraChck boltCheckPlate;
            internal BulonDayanim bulDay;


            internal double weldNormalStress;
            internal double weldPerpShear;
            internal double weldParallelShear;

            internal double ParalelKuvvetIsaretli;
            internal double perpendicularForceValue;

            internal float boltForceValue;
            internal float weldMoment;
            internal CombEk loadCombinationValue;
            internal byte OlumsuzSeb;
            internal Tesir[] FrmLCaseTes;
            internal CombHolder TasarComb;
            internal CombEk MomentKontrol;

            internal BulonBurulmaHesap BulBrulm;
            internal FuncConn.BoltAraChck[] KonstHes;
            internal FuncConn.YirtilmaTahkik tearOutCheck;

            internal NodeLocation FrmCnnType;
      
            internal double AltUzkWhitmore, UstUzkWhitmore, MerkUzkWhitmore, LBirlWhitmore, LCubukWhitmore, GenWhitmore, FeWhitmore, FcrWhitmore, PcrWhitmore, PAkmaWhitmore, GKWhitmore;
            internal float PDesgnWhitmore;
            /// <summary>
            /// A compile-time constant shared by every FrameToLev; code that uses it embeds the
            /// value 1000 when compiled, so a change takes effect only after that code is rebuilt.
            /// </summary>
            internal const double MaxUzkWhitmore = 1000;
            internal bool WhitmoreKontGerekli
            {
                get
                {
                    return true;
                }
            }
            internal bool CubukSonu { get { return true; } }

            internal byte BasincKuvveti(float N)
            {
                return 0;
            }


            internal void WhitmoreKesit(Vec2[] PlatePnts, float tLev,
         float FyLevh, float ELevh, List<FrameToLev> frmBagHeps)
            {

            }

            internal bool WhitUznLimit(FrameToLev surekli)
            {
                return true;
            }
            internal float MDesignEk(CombEk cmb, bool M2Moment)
            {
                return 0;
            }

            /// <summary>
            /// Holds no FrameToLev field; its methods receive the FrameToLev as the f2l parameter
            /// on each call instead.
            /// </summary>
            internal class KuvvetDayanimThoPar
            {
                internal double momentToForce;

                internal float weldNominalForce;
                internal double weldEffectiveArea;

                internal double weldNominalResistance;
                internal double momentResistance;
                
                
                internal double LEtkinXsay;
                internal double designResistance;
                internal double OranKuv;

                byte ozellik;

                internal bool YanlizKesme { get { return true; } set { } }
                internal bool YanlizCekme { get { return true; } set { } }

                /// <summary>
                /// The constructor is private, so only code inside KuvvetDayanimThoPar, such as its
                /// static SistemOlustur, can create instances.
                /// </summary>
                private KuvvetDayanimThoPar(KaynakBurulHes.Kaynak k, IList<KaynakGerilmeDayanim.MalzVeKalinlik> LevhPro)
                {
                }

                internal static void SistemOlustur(FrameToLev f2l, Weld wld, IList<KaynakGerilmeDayanim.MalzVeKalinlik> LevhPro)
                {
                }

                /// <summary>
                /// CubParalalKuv and CubDikKuv are passed by ref, so the method may change the
                /// caller's variables, while ParalelKuvvet and DikKuvvet are out parameters that
                /// must be assigned on every return path.
                /// </summary>
                private void KuvvCevir(FrameToLev f2l, ref double CubParalalKuv, ref double CubDikKuv,
                    out double ParalelKuvvet, out double DikKuvvet)
                {
                    ParalelKuvvet = 0;
                    DikKuvvet = 0;
                }

                internal double HesapKapasite(FrameToLev f2l, double ParalelKuvvet, double DikKuvvet, float KayMom)
                {
                    return 0;
                }
                /// <summary>
                /// Takes the same kinds of inputs as the shorter overload, plus six out values that
                /// must be set on every return path, so a caller can obtain these figures together
                /// with the returned value.
                /// </summary>
                internal double HesapKapasite(FrameToLev f2l, double CubParalalKuv, double CubDikKuv, float KayMom, out double Fmom, out double FPar, out double FDik, out double FBileske, out double SinTet, out double RdAcili)
                {
                    Fmom = 0;
                    FPar = 0;
                    FDik = 0;
                    FBileske = 0;
                    SinTet = 0;
                    RdAcili = 0;
                    return 0;
                }
            }
        }
        /// <summary>
        /// BaslikBuff and Aciklama are static and can be called without an instance, while
        /// GovdeBuff overrides the base member for a summary built from the MakCapBir passed to the
        /// constructor.
        /// </summary>
        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            float GuvenlikKats;
            string Frm, Cmb;
            float KaySig, KayThoP, KAyThoD;
            float FPar, FDik;

            float BulKuv, BulDay;

            internal OnemliBilgiler(MakCapBir m)
            {
            }
            internal string KonsHataSt()
            {
                return null;
            }
            internal static string[] BaslikBuff(int EkKarakterNo)
            {
                return null;
            }
            internal override string[] GovdeBuff(Genel.Bir b)
            {
                return null;
            }
            static string Hata2Harf(TemelHatalar.BirlesimKonstHata hata)
            {
                return null;
            }
            internal static List<string> Aciklama(Genel.Bir b, int EkKarakterNo)
            {
                return null;
            }
        }
    }
}
