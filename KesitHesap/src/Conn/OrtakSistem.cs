/*
 * For each frame of a connection, finds the load combinations that give the extreme internal
 * forces and stress at a point within the frame's length (KolonYuk). It then turns one chosen
 * extreme into a saved load selection (YuklemeSecim) that keeps the frame id and the reason.
 * KolonYuk has to be built first, since YuklemeSecim only copies one of its combinations.
 * OrtakSistem, a savable base, holds the list of selections, an error code and a safety factor,
 * with virtual hooks that do nothing in this class. The combination references are NonSerialized,
 * while the numbers, ids and reasons are not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static nDocument.DocObject.EquationSystem;
using static STA.HelperFunctions;
using ZENTEZO.Serialization;
using static KesitHesap.Conn.FuncConn;
using static KesitHesap.Conn.OrtakSistem.IOrtakSistem;
using nDocument;
using ZENTEZO.Graphics;
using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Conn
{
    internal class OrtakSistem : Savable
    {


        internal class KolonYuk : Savable
        {
            /// <summary>
            /// First id of the frame; YuklemeSecim copies it as its only link to the frame.
            /// </summary>
            internal int FrmId;
            /// <summary>
            /// The combination that produced each extreme below; these are null when no result
            /// passes the filters.
            /// </summary>
            [NonSerialized]
            internal CombEk cNMax,
                cNMin,
                cM2Max,
                cM3Max,
                cV2Max,
                cV3Max,
                cSigMax;

            /// <summary>
            /// NMax is the largest N and NMin the smallest. M2Max to V3Max keep the value of
            /// largest magnitude with its sign, and SigMax the largest sig1.
            /// </summary>
            internal float NMax,
               NMin,
               M2Max,
               M3Max,
               V2Max,
               V3Max,
               SigMax;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KolonYuk(Frame Frm, DetailBase cnn)
            {
                Frm.ClearUnityCheckWithConnectionData(cnn);
                FrmId = Frm.Ids.Item1;
                // Sentinels ±100000. Where every N stays below −100000, NMax keeps the sentinel
                // and cNMax stays null; the same holds for SigMax.
                NMax = -100000f; NMin = 100000f;
                M2Max = -100000f; M3Max = -100000f; V2Max = -100000f; V3Max = -100000f;
                SigMax = -100000f;

                var ResData = Frm.GetConnectionResult(cnn);
                foreach (var cm in ResData.Results)
                {
                    var kind = cm.CalcKind;
                    // Only EC, ASD and LRFD results are read; other kinds are skipped.
                    if (kind != CalcKind.CALC_EC && kind != CalcKind.CALC_ASD && kind != CalcKind.CALC_LRFD)
                        continue;

                    // Only the second frame point of each result is read.
                    var fr = cm.FramePoints[1];
                    var len = Frm.Length;
                    // Position as a fraction of the length, rounded to 6 places; a zero-length
                    // frame gives 0. Example: distance 1.5 on length 3 gives 0.5.
                    var r = len == 0 ? 0 : Math.Round(fr.Distance / len, 6);

                    // toleransSifir and toleransBir come from FuncConn; results outside that
                    // window are ignored.
                    if (toleransSifir <= r && r <= toleransBir)
                    {
                        // Forces are read by key from fr.Int and converted to float.
                        var N = Convert.ToSingle(fr.Int["N"]);
                        var M2 = Convert.ToSingle(fr.Int["M2"]);
                        var M3 = Convert.ToSingle(fr.Int["M3"]);
                        var V2 = Convert.ToSingle(fr.Int["V2"]);
                        var V3 = Convert.ToSingle(fr.Int["V3"]);
                        var Sig = Convert.ToSingle(fr.Int["sig1"]);

                        // Strict comparisons keep the earlier combination on a tie.
                        if (N > NMax)
                        {
                            NMax = N;
                            cNMax = cm;
                        }

                        if (N < NMin)
                        {
                            NMin = N;
                            cNMin = cm;
                        }

                        // A null combination lets the first result in, whatever the sentinel.
                        // Example: M3 of 30, −50 and 40 leave M3Max = −50.
                        if (cM2Max == null || Math.Abs(M2) > Math.Abs(M2Max))
                        {
                            M2Max = M2;
                            cM2Max = cm;
                        }

                        if (cM3Max == null || Math.Abs(M3) > Math.Abs(M3Max))
                        {
                            M3Max = M3;
                            cM3Max = cm;
                        }

                        if (cV2Max == null || Math.Abs(V2) > Math.Abs(V2Max))
                        {
                            V2Max = V2;
                            cV2Max = cm;
                        }

                        if (cV3Max == null || Math.Abs(V3) > Math.Abs(V3Max))
                        {
                            V3Max = V3;
                            cV3Max = cm;
                        }

                        if (SigMax < Sig)
                        {
                            SigMax = Sig;
                            cSigMax = cm;
                        }
                    }
                }
            }
        }

        public interface IOrtakSistem
        {
            OrtakSistem SharedSystem { get; set; }
            void SonucAl();
        }

        internal class YuklemeSecim : Savable
        {
            /// <summary>
            /// Reason keys matched exactly by the constructor's switch; SigMax's text includes its
            /// markup tags.
            /// </summary>
            internal const string
                NMax = "N+",
                NMin = "N-",
                M2Max = "M2",
                M3Max = "M3",
                V2Max = "V2",
                V3Max = "V3",
                SigMax = "σ<_>Max</_>";

            internal string Name => null;
            [NonSerialized]
            internal CombEk Comb;
            internal float[] GKKayKolTab;
            internal int FrmId;
            /// <summary>
            /// The reason as given, kept even when it matched no key.
            /// </summary>
            internal string SebepHeps;

            private byte[] CmbSave;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YuklemeSecim(KolonYuk Yuk, string Sebep)
            {
                FrmId = Yuk.FrmId;
                SebepHeps = Sebep;
                // Picks the combination stored for that reason. It can be null when KolonYuk found
                // no result for it.
                switch (Sebep)
                {
                    case NMax:
                        Comb = Yuk.cNMax;
                        break;
                    case NMin:
                        Comb = Yuk.cNMin;
                        break;
                    case M2Max:
                        Comb = Yuk.cM2Max;
                        break;
                    case M3Max:
                        Comb = Yuk.cM3Max;
                        break;
                    case V2Max:
                        Comb = Yuk.cV2Max;
                        break;
                    case V3Max:
                        Comb = Yuk.cV3Max;
                        break;
                    case SigMax:
                        Comb = Yuk.cSigMax;
                        break;
                    // An unknown reason falls back to the largest-N combination.
                    default:
                        Comb = Yuk.cNMax;
                        break;
                }

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectSaved()
            {
            }
        }

        /// <summary>
        /// Load selections, each made from a KolonYuk and a reason.
        /// </summary>
        internal List<YuklemeSecim> Yuklemeler;
        /// <summary>
        /// Zero by default; a byte code for errors during creation.
        /// </summary>
        internal byte OlusturmaHatasi = 0;
        internal float GuvenlikKatsayisi;
        protected ConnectionGeneral.Yetersiz Yet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected OrtakSistem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void YetAta(ref ConnectionGeneral.Yetersiz Yet)
        {
        }

        /// <summary>
        /// The base version treats any two systems as the same; subclasses may override it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool Ayni(OrtakSistem diger) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ReasignNonSerialized(DetailBase cnn)
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void YuklemeVeAtamaYap(List<IOrtakSistem> grup)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Tahkik(DocBase dbase)
        {

        }

    }
}
