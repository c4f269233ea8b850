/*
 * Builds the design check report for the frames, connections and general faults held in the static
 * DesignMap.desmap, writing headings, paragraphs and tables into a DocBase. IzinVerilenRapor works
 * out which RaporTip flags the current design allows. The public CiktiOlus filters the frames,
 * writes the general information and the failing-item list, then walks every set flag and hands
 * its name to the private CiktiOlus overload. That overload parses the name back and calls a
 * FrameRapor table writer or the BirlesRap connection writer. Most frame tables go through
 * FrameRapor.Tablo: a header row, then one row for each frame whose result accessor gives a value.
 * All report text is a Turkish and English pair passed through cl to DesignMap.Localize.
 */
using Genel;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;
using nDocument;
using BaseDefinitions;
using static BaseDefinitions.Raporlama;
using static Genel.Mat;
using static KesitHesap.DesignMap;
using ZENTEZO.FiniteElements.Results;
using KesitHesap.Conn;
using System.Windows.Forms;
using static KesitHesap.RaporKont.GenelRapor.YapiYetersizlik;
using System;
using static KesitHesap.UserSettings;

namespace KesitHesap
{
    /// <summary>
    /// Static entry class for report building; it holds no per-report state, so every call reads
    /// the current DesignMap.desmap and the settings brought in by the static usings.
    /// </summary>
    public static class RaporKont
    {
        static string FirmaIsSon = "";

        #region Kategori isimleri.........................................................................
        /// <summary>
        /// Report titles kept as Turkish and English pairs, plus the methods that write one table
        /// per check kind; the table writers share Tablo and take their row labels from an Isim
        /// instance.
        /// </summary>
        public static class FrameRapor
        {
            /// <summary>
            /// Decides which identifiers appear in a frame's label: element name, section name and
            /// ID.
            /// </summary>
            public class Isim
            {
                /// <summary>
                /// When all three flags are false, GetLabel still adds the element name, so the
                /// default label is the name, or F followed by the Id.
                /// </summary>
                public bool ElmIsim, KesIsim, ID;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public string GetLabel(MapFrame frm)
                {
                    // Only the first sub-frame of the design member is used for the label, so a
                    // MapFrame with an empty Frames list would throw here.
                    return GetLabel(frm.Frames[0].Frame);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public string GetLabel(Frame frm)
                {
                    var l = new List<string>();
                    // Example: ElmIsim false, KesIsim false, ID true gives only "#12" for Id 12;
                    // all flags false with an empty Name gives "F12"; ElmIsim and ID true with
                    // Name "B1" gives "B1 #12".
                    if (ElmIsim || !KesIsim && !ID) l.Add(string.IsNullOrEmpty(frm.Name) ? "F" + frm.Id : frm.Name);
                    // A frame with no section adds a null entry, which string.Join writes as empty
                    // text.
                    if (KesIsim) l.Add(frm.Section?.SectionName);
                    if (ID) l.Add("#" + frm.Id);
                    return string.Join(" ", l);
                }

            }
            /// <summary>
            /// Used both as the heading of CubukHesapDetay and as the RaporStr text for
            /// RaporTip.ElemanHesapDetay, so changing it changes the progress text as well.
            /// </summary>
            public const string _CubukHesapDetay = "Eleman Hesap Detayları";
            public const string _CubukHesapDetayEN = "Frame checks";


            #region Eurocode ve TDY ortak....

            /// <summary>
            /// This pair and the next two are returned through cl by EC3TasOrtak(), EC3BurkEgil()
            /// and EC3Egilme(), which in turn supply the table headings and some RaporStr texts.
            /// </summary>
            internal const string _EC3TasOrtak =
                                            "EC3 ortak parametreler";
            internal const string _EC3TasOrtakEN =
                                            "EC3 parameters";
            internal const string _EC3BurkEgil =
                                            "Burkulmalı eğilme (EN 1993-1-1,6.3.3)";
            internal const string _EC3BurkEgilEN =
                                            "Bending and buckling (EN 1993-1-1,6.3.3)";
            internal const string _EC3Egilme =
                                            "Eğilme Dayanımı(EN 1993-1-1,6.2.5)";
            internal const string _EC3EgilmeEN =
                                            "Bending checks(EN 1993-1-1,6.2.5)";
            /// <summary>
            /// Section titles for the scaffolding output, in order. The cl entries pair a Turkish
            /// and an English text. One entry is a plain Turkish string, and one is taken from
            /// GenelRapor._YetersizElLisRap.
            /// </summary>
            public static string[] IskeleCikti = new string[] {
                                            cl("Eurocode burkulmalı eğilme çıktıları",
                                            "Eurocode buckling & bending checks"),
                                            cl("Eurocode eğilme çıktıları",
                                            "Eurocode bending checks"),
                                            "Yetersiz eleman listeleri ve kontrol detayları ",
                                            GenelRapor._YetersizElLisRap,
                                            cl("Kesme kuvveti kontrolleri (EN 1993-1-1,6.2.6)",
                                            "Shear strength checks(EN 1993-1-1,6.2.6)")};
            internal const string _IskeleBoru =
                                            "EN 12811 10.3.3.2 Boru elemanlar";
            internal const string _IskeleBoruEN =
                                            "EN 12811 10.3.3.2 Box/Circular sections";
            internal const string _ECCokParBasCb =
                                            "Çok parçalı basınç çubuğu";
            internal const string _ECCokParBasCbEN =
                                            "Build-Up Compression Frames";

            /// <summary>
            /// EC3KesmePlastik() passes this pair to cl; the result is both the shear table heading
            /// and the RaporStr text for KesmeDayanimi.
            /// </summary>
            internal const string _EC3KesmePlastik =
                            "Kesme Dayanımı(EN 1993-1-1,6.2.6)";
            internal const string _EC3KesmePlastikEN =
                            "Shear checks(EN 1993-1-1,6.2.6)";
            /// <summary>
            /// Unlike the constants around it, this pair is a static field; KesmeKuvvetiRap uses it
            /// as its heading.
            /// </summary>
            internal static string _KesmeKuvvetiRap = "Plastik kesme altında kesit hesapları ve çubuklar arası yetersiz bağlantıların özeti";
            internal static string _KesmeKuvvetiRapEN = "Shear checks & Flange deck connector defficiency";

            internal const string _PetekKirisKontrol =
                                            "Petek Kiriş Hesabı";
            internal const string _PetekKirisKontrolEN =
                                            "Castellated beams";
            /// <summary>
            /// EgilBurkBasit() passes this pair to cl as the heading of the simple bending and
            /// buckling table.
            /// </summary>
            internal const string _EgilBurkBasit =
                                            "Sadece Burkulmalı Eğilme Altında Hesap";
            internal const string _EgilBurkBasitEN =
                                            "Buckling and Bending";
            #endregion



            #region TS648...........
            internal const string _Din120DegisZor =
                                            "Din120 değişken zorlanma";
            internal const string _Din120DegisZorEN =
                                            "Din120 loading/unloading fatigue";
            #endregion

            /// <summary>
            /// BasincDayRap() passes this pair to cl, and RaporStr returns that text for
            /// RaporTip.BurkBas.
            /// </summary>
            internal const string _BasincDayRap =
                                            "Eksenel Kuvvet Altında Hesap";
            internal const string _BasincDayRapEN =
                                            "Compression and Tension";
            internal const string _SurekTemelRap =
                                            "Sürekli Temel Raporları";
            internal const string _SurekTemelRapEN =
                                            "Continuous foundations";
            internal const string _DosemeDayanim =
                                            "Döşeme Dayanımı";
            public const string _SehimRaporu = "Sehim hesabı";
            public const string _SehimRaporuEN = "Deflection checks";

            /// <summary>
            /// A table of one kind of check result: a row for each frame that has it, the frame's
            /// label first.
            /// </summary>
            static void Tablo<T>(DocBase dbase, List<MapFrame> OutDesFrms, Isim ism, Func<MapFrame, T> sonuc, string[] baslik, Func<T, object[]> satir) where T : class
            {
                // Column headings start with the member label column and then the caller's
                // headings, so every satir array must give exactly one value per entry of baslik
                // for the columns to line up.
                var rows = new List<string[]> { new[] { cl("Eleman", "Member") }.Concat(baslik).ToArray() };
                // The pattern test drops frames whose accessor gives null, and frames with no
                // output give null through the ?. in each caller's lambda, so only frames that
                // have this result get a row.
                foreach (var f in OutDesFrms)
                    if (sonuc(f) is T s)
                        rows.Add(new[] { ism.GetLabel(f) }.Concat(satir(s).Select(v => v is float x ? x.ToString("0.###") : v?.ToString())).ToArray());
                // rows holds only the header when no frame matched; a sentence is written under
                // the heading instead of an empty table.
                if (rows.Count == 1) dbase.Add(cl("Bu hesabı yapılan eleman yok.", "No member has this check."));
                else dbase.Add(rows, 1);
            }

            #region cubuklar burkulma hesapları
            /// <summary>
            /// Writes the detailed frame checks for the given design frames.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CubukHesapDetay(List<MapFrame> OutDesFrms, DocBase dbase)
            {
                // No filter here: every frame passed in writes its own detail block through
                // ShowRes, in list order.
                dbase.AddHeading(1, cl(_CubukHesapDetay, _CubukHesapDetayEN));
                foreach (var frm in OutDesFrms) frm.ShowRes(dbase);
            }

            #endregion

            #region EC burkulmalı eğilme

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BurkEgilRap(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region EC eğilme

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BurkBasRap(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                return ;
            }
            /// <summary>
            /// BurkHataMesaj controls whether buckling error messages are shown.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool BurkMod(DocBase dbase, bool BurkHataMesaj)
            {
                return true;
            }

            #endregion

            #region burkulmalı basınç çubukları

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BurkCubGenRap(List<MapFrame> OutDesFrms, DocBase dbase, bool BurkHataMesaj, Isim ism)
            {
                return ;
            }

            #endregion

            #region birleşik eğilme

            #region TS648


            #endregion

            #region eurocode EN 1993-1-1

            /// <summary>
            /// Called from the BirlesikEg case only when at least one frame has a TS648Egilme
            /// result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BirlesikEgRap(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                // TS648: the largest bending stress, its ratio to the allowable bending stress and
                // the safety of the combined stresses.
                dbase.AddHeading(1, cl("Birleşik Eğilme (TS 648)", "Combined bending (TS 648)"));
                // The safety factor here comes from the GuvenlikKatsMek() method of the TS648
                // result, not from a stored property as in the EC3 tables.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.TS648Egilme(), new[] { "σb (kN/m²)", "σb/σB", cl("G.K.", "S.F.") },
                    s => new object[] { s.SigD, s.M_EdSig_B, s.GuvenlikKatsMek() });
            }

            #endregion

            #endregion

            #region EC3 Çelik hesap ortak genel özellikler

            /// <summary>
            /// Gives the heading of the EC3 common-parameter table; the overload below writes the
            /// table under it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string EC3TasOrtak()
            {
                return cl(_EC3TasOrtak, _EC3TasOrtakEN);
            }

            /// <summary>
            /// Called only from the BurkEgil case, where it runs before EC3BurkEgil so the common
            /// parameters come first.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EC3TasOrtak(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, EC3TasOrtak());
                // The X part of Lam and XX fills the y-axis columns and the Y part fills the
                // z-axis columns; SectClass turns the section class into its printed number.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.EC3TasOrtak(), new[] { cl("Sınıf", "Class"), cl("Eğri", "Curve"), "λy", "λz", "χy", "χz", "Nc,Rd", "Nb,Rd", "λLT", "χLT" },
                    s => new object[] { SectClass(s.sclass), EC3FrameChk.Funcs.BuckCurve2String(s.BuckCurve), s.Lam.X, s.Lam.Y, s.XX.X, s.XX.Y, s.NcRd, s.NbRd, s.Lam_LT, s.XX_LT });
            }

            #endregion

            #region EC3 Çelik burkulmalı eğilme

            /// <summary>
            /// Also the RaporStr text for RaporTip.BurkEgil, which is shown as progress text while
            /// both tables of that report are written.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string EC3BurkEgil()
            {
                return cl(_EC3BurkEgil, _EC3BurkEgilEN);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EC3BurkEgil(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                // The heading is written even when no frame has this result; Tablo then adds its
                // no-member sentence.
                dbase.AddHeading(1, EC3BurkEgil());
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.EC3BurkEgil(), new[] { "kyy", "kyz", "kzy", "kzz", "NEd/NRk", "χLT", cl("G.K.", "S.F.") },
                    s => new object[] { s.InteractionKyy, s.InteractionKyz, s.InteractionKzy, s.InteractionKzz, s.GK_NedNcr, s.XX_LTMOD, s.GKats });
            }

            #endregion

            #region EC3 Çelik eğilme

            /// <summary>
            /// RaporStr returns this text for RaporTip.BirlesikEg, so it is the progress text even
            /// when only the TS648 or the simple tables are written.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string EC3Egilme()
            {
                return cl(_EC3Egilme, _EC3EgilmeEN);
            }

            /// <summary>
            /// Written only when the BirlesikEg case finds at least one frame with an EC3Egilme
            /// result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EC3Egilme(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, EC3Egilme());
                // Lower-case x of Med and MplRd fills the My columns and y fills the Mz columns.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.EC3Egilme(), new[] { "My,Ed", "Mc,y,Rd", "Mz,Ed", "Mc,z,Rd", cl("G.K.", "S.F.") },
                    s => new object[] { s.Med.x, s.MplRd.x, s.Med.y, s.MplRd.y, s.GuvenlikKatsayisi });
            }

            #endregion

            #region İskele boru elemanı

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string IskeleBoru()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void IskeleBoru(List<MapFrame> OutDesFrms, Structure Yapi,
                List<LoadCase> SelectedLCases, DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region çok parçalı basınç çubukları

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string ECCokParBasCb()
            {
                return "";
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ECCokParBasCb(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                return ;
            }
            #endregion

            #region EC3 Çelik kesme kuvveti

            /// <summary>
            /// Heading of the plastic shear table and the RaporStr text for KesmeDayanimi.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string EC3KesmePlastik()
            {
                return cl(_EC3KesmePlastik, _EC3KesmePlastikEN);
            }
            /// <summary>
            /// Written only when the KesmeDayanimi case finds at least one frame with an
            /// EC3KesmePlastik result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EC3KesmePlastik(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, EC3KesmePlastik());
                // Ved.x and VplRd.x fill the z-direction shear columns, Ved.y and VplRd.y the
                // y-direction ones; only the x part of Kriter_hwtw is shown.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.EC3KesmePlastik(), new[] { "Vz,Ed", "Vpl,z,Rd", "Vy,Ed", "Vpl,y,Rd", "hw/tw", "ρ", cl("G.K.", "S.F.") },
                    s => new object[] { s.Ved.x, s.VplRd.x, s.Ved.y, s.VplRd.y, s.Kriter_hwtw.x, s.ReducedYieldStrengthMult, s.GuvenlikKatsayisi });
            }

            #endregion

            #region petek kiriş

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string PetekKirisKontrol()
            {
                return "";
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void PetekKirisKontrol(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region Sadece burkulmalı eğilme

            /// <summary>
            /// Heading of the bending-and-buckling-only table written by the overload below.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string EgilBurkBasit()
            {
                return cl(_EgilBurkBasit, _EgilBurkBasitEN);
            }

            /// <summary>
            /// The design moment strengths and the safety of the axial force and bending
            /// interaction of each member.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EgilBurkBasit(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, EgilBurkBasit());
                // Capital X and Y of Mc fill the two design moment columns; the overload is
                // written only when some frame has an EgilBurkBasit result.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.EgilBurkBasit(), new[] { "φMnx (kNm)", "φMny (kNm)", cl("G.K.", "S.F.") },
                    s => new object[] { s.Mc.X, s.Mc.Y, s.GuvKats });
            }

            #endregion

            #region din120 fatigue

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string Din120DegisZor()
            {
                return "";
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Din120DegisZor(List<MapFrame> OutDesFrms, DocBase dbase, RaporKont.FrameRapor.Isim ism)
            {
                return ;
            }

            #endregion

            #region Basınç dayanımı

            /// <summary>
            /// Heading of the axial force table; RaporStr returns the same text for BurkBas.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string BasincDayRap()
            {
                return cl(_BasincDayRap, _BasincDayRapEN);
            }

            /// <summary>
            /// Called from the BurkBas case without checking that any frame has a BasincDay result,
            /// so the heading always appears and Tablo falls back to its sentence.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BasincDayRap(List<MapFrame> OutDesFrms, DocBase dbase, RaporKont.FrameRapor.Isim ism)
            {
                dbase.AddHeading(1, BasincDayRap());
                // Compression and tension forces and stresses come from one result object, so a
                // frame shows both columns even when only one side governs.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.BasincDay(), new[] { cl("Basınç", "Compression"), cl("Çekme", "Tension"), "σ" + cl("bas", "c"), "σ" + cl("çek", "t"), cl("G.K.", "S.F.") },
                    s => new object[] { s.NBas, s.NCek, s.SigBas, s.SigCek, s.GuvKats });
            }

            #endregion

            #region AISC Kompresyon

            public static string _AiscCompression
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }
            public static string _AiscCompressionEN
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static bool isyenitasarım()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string AiscCompression()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AiscCompression(DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region Aisc Bending

            public static string _AiscBending
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }
            public static string _AiscBendingEN
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string AiscBending()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AiscBending(DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region Aisc Shear

            public static string _AiscShear
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }
            public static string _AiscShearEN
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string AiscShear()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AiscShear(DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion

            #region aisc combined

            public static string _AiscCombined
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }

            public static string _AiscCombinedEN
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return null; }
            }

            #region Copied from CmpRepViewCom.cs

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string AiscCombined()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AiscCombined(DocBase dbase, Isim ism)
            {
                return ;
            }
            #endregion

            /// <summary>
            /// Returns the set of frames that are left out of the AISC checks.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Collections.Generic.HashSet<Frame> AtlaFrameAISC()
            {
                return null;
            }

            #endregion

            #region Sürekli Temeller

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string SurekTemelRap()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SurekTemelRap(DocBase dbase)
            {
                return ;
            }

            #endregion

            #region EN1994 Koopozit Döşeme.........................................

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EC4KompDoseme(DocBase dbase, Isim ism)
            {
                return;
            }
            #endregion

            #region Döşeme ve duvar paneli dayanımı

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static string DosemeDayanim()
            {
                return "";
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DosemeDayanim(DocBase dbase)
            {
                return ;
            }

            #endregion

            #region şehimler

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SehimRaporu(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                return ;
            }
            #endregion

            #region Kesme kuvvetleri

            /// <summary>
            /// Written from the KesmeDayanimi case only when at least one frame has a Kesme result,
            /// after the EC3 shear table if that one is written too.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void KesmeKuvvetiRap(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, cl(_KesmeKuvvetiRap, _KesmeKuvvetiRapEN));
                // Like the TS648 table, the safety factor is the GuvenlikKatsMek() method of the
                // result.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.Kesme(), new[] { "τ3 (kN/m²)", "τ2 (kN/m²)", cl("G.K.", "S.F.") },
                    s => new object[] { s.ThoV3, s.ThoV2, s.GuvenlikKatsMek() });
            }

            #endregion

            #region DesignMap rap
            /// <summary>
            /// Builds its table directly rather than through Tablo, because every design member
            /// gets a row whether or not it has check results.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void DesignMapRap(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                // The design members: their frames, lengths and buckling lengths.
                dbase.AddHeading(1, RaporStr(RaporTip.DesignMap));
                // With no frames the table holds only this header; there is no no-member sentence
                // as in Tablo.
                var rows = new List<string[]> { new[] { cl("Eleman", "Member"), cl("Kesit", "Section"), "L (m)", "Lcr,y (m)", "Lcr,z (m)" } };
                // A missing section gives an empty cell rather than null; lengths are rounded to
                // three decimals, so 4.0 prints as "4" and 3.14159 as "3.142".
                rows.AddRange(OutDesFrms.Select(f => new[] { ism.GetLabel(f), f.Frames[0].Frame.Section?.SectionName ?? "", f.LTop().ToString("0.###"), f.LCrDesign.x.ToString("0.###"), f.LCrDesign.y.ToString("0.###") }));
                dbase.Add(rows, 1);
            }
            #endregion

            #region Eleman Deprem Hesapları
            /// <summary>
            /// Called from the ElemanDepremRapor case without a result check, so the heading is
            /// written even when no frame has seismic section results.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DepremYonRapor(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                // The seismic width-to-thickness limits of the sections.
                dbase.AddHeading(1, cl("Eleman Deprem Hesapları", "Member seismic checks"));
                // The conformity flag is turned into Yes or No text here, since Tablo only formats
                // float values and would print a bool through ToString.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.TDY07Enkesit(), new[] { cl("Başlık", "Flange"), cl("Sınır", "Limit"), cl("Gövde", "Web"), cl("Sınır", "Limit"), cl("Uygun", "Met") },
                    s => new object[] { s.NarinOr1, s.Sinir1, s.NarinOr2, s.Sinir2, s.KonstriktifUygun ? cl("Evet", "Yes") : cl("Hayır", "No") });
            }
            #endregion

            #region Basit Burulma

            /// <summary>
            /// Called from the BasitBurulma case without a result check; frames with no BurulKes
            /// result are left out by Tablo.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BasitBurulma(List<MapFrame> OutDesFrms, DocBase dbase, Isim ism)
            {
                dbase.AddHeading(1, cl("Basit Burulma", "Torsion"));
                // The compared stress comes from ThoKiyas(), a method of the result, while the
                // limit is the KaymaEmn value of the same result.
                Tablo(dbase, OutDesFrms, ism, f => f.output?.Sonuclar.BurulKes(), new[] { "τT (kN/m²)", "τ (kN/m²)", cl("Sınır", "Limit"), cl("G.K.", "S.F.") },
                    s => new object[] { s.ThoBur, s.ThoKiyas(), s.KaymaEmn, s.GuvenlikKatsMek() });
            }
            #endregion

            #region Şerit ve İnce çidar

            /// <summary>
            /// Handles a link click in the document view.
            /// </summary>
            private class TutGoster
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public void RunCommand(DocObject.LinkInfo lnk, int PartClick, DocBase doc, object dview, object form)
                {
                    return ;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InceCidarKirisKontrol(DocBase dbase, Isim ism)
            {
                return ;
            }

            #endregion
        }
        #endregion

        #region Hesaplanması yapılamayan elemanlar

        /// <summary>
        /// Writes the opening information and the failing-item list, and holds YapiYetersizlik,
        /// which gathers those items from DesignMap.desmap.
        /// </summary>
        public static class GenelRapor
        {
            /// <summary>
            /// A fixed marker string for rows whose result is NaN. Keep it unchanged wherever it is
            /// matched.
            /// </summary>
            public const string CheckNaNRow = "JF7UKDm9moMRwMlLGe";


            #region Genel Bilgiler.............................................................

            #region General Bilgiler

            /// <summary>
            /// Reads its counts from DesignMap.desmap and the current design manager, and takes the
            /// version from the caller; CiktiOlus passes this assembly's version.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void GenelBilgiRap(DocBase dbase, Structure Yapi,
                Version ver, bool IskeleVar)
            {
                // The program, the design code and the size of the design.
                var dm = DesignMap.desmap;
                dbase.AddHeading(1, cl("Genel Bilgiler", "General Information"));
                // The check version comes from DesignMap.HesapKontVer and the program version from
                // the ver argument, both filled into the two placeholders of the text.
                dbase.Add(cl("Hesap kontrol sürümü {0}, program {1}", "Check version {0}, program {1}", DesignMap.HesapKontVer, ver));
                dbase.Add(cl("Çelik yönetmeliği: {0}, deprem yönetmeliği: {1}", "Steel code: {0}, seismic code: {1}", MainData.mdata.Code.DesCodeStl, MainData.mdata.Code.Seismic));
                // Load case count falls back to 0 when no load case results exist; the combination
                // count is read from the current steel code combinations.
                dbase.Add(cl("Tasarım elemanı: {0}, yükleme: {1}, kombinasyon: {2}", "Design members: {0}, load cases: {1}, combinations: {2}", dm.Frames.Count, TasarYonet.Yonet().KesKont.LCaseRes?.AllCases.Count ?? 0, TasarYonet.Yonet().GER_Celik_CurrCodeCombs().Count));
                // Each solver error is written as its own paragraph after the counts, in the order
                // stored in CozumHatalari.
                foreach (string h in dm.CozumHatalari) dbase.Add(h);
            }
            #endregion

            #endregion...........................................................................

            #region Modelle ilgili hatsız var mı

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ModelKontrol(DocBase dbase)
            {
                return ;
            }
            #endregion

            #region yetersiz eleman listesi

            /// <summary>
            /// The section title shared with the scaffolding output list in FrameRapor.IskeleCikti.
            /// </summary>
            public static string _YetersizElLisRap
            {
                // Each read calls cl again, while FrameRapor.IskeleCikti took this value once,
                // when its static array was first built.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return cl("Yetersiz eleman listesi", "Insufficient member list"); }
            }

            /// <summary>
            /// Writes the list of failing items. The flags choose whether frame output is given,
            /// whether buckling errors are reported, and whether details with missing calculations
            /// are skipped.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void YetersizElLisRap(DocBase dbase,
                bool BaCubukCikti, bool BurkHataMesaj, bool HesabiEksikDetaylariAtla)
            {
                // The failing members, then the faults of the structure as a whole.
                dbase.AddHeading(1, _YetersizElLisRap);
                // A fresh collector is made for each report; it keeps no state between calls and
                // reads DesignMap.desmap directly.
                var yy = new YapiYetersizlik();
                // Order before sorting is frames, single foundations, connections, then general
                // faults; the frame list is cast to the base type so the four lists can be joined.
                var liste = yy.YetersizCubuklar(BaCubukCikti).Cast<YapiYetersizlik.ElemanYetersizlik>().Concat(yy.YetersizStaStrcElm()).Concat(yy.YetersizBirlesimler(HesabiEksikDetaylariAtla)).Concat(yy.YetersizYapiGenel()).ToList();
                // With nothing failing, a sentence replaces the table and the method returns right
                // after the heading.
                if (liste.Count == 0) { dbase.Add(cl("Yetersiz eleman yok.", "No insufficient member.")); return; }
                var rows = new List<string[]> { new[] { cl("Eleman", "Member"), cl("G.K.", "S.F."), cl("Yetersizlik", "Deficiency") } };
                // Sorted by Kars ascending, so the lowest safety factor comes first; OrderBy is
                // stable, so ties keep the joined order. Example: a connection at 0.6 is listed
                // before a frame at 0.9.
                rows.AddRange(liste.OrderBy(e => e.Kars).Select(e => new[] { e.MenuName, e.GuvenlikKatsMek.ToString("0.###"), e.YetStr() }));
                dbase.Add(rows, 1);
            }

            #region Yetersizlik detaylı düzenlenmiş class

            /// <summary>
            /// Collects the failing items of the model into one report: single foundations,
            /// connections, frames and general structural faults. Each item derives from
            /// ElemanYetersizlik.
            /// </summary>
            public class YapiYetersizlik
            {
                /// <summary>
                /// Single foundations become items only when their Yetersiz flag is true after
                /// construction.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<StaStrcElmYetersizlik> YetersizStaStrcElm()
                {
                    // A null foundation array is replaced by an empty one, so the result is an
                    // empty list rather than an exception.
                    return (DesignMap.desmap.SingFnds ?? new MapSingleFoundation[0]).Select(t => new StaStrcElmYetersizlik(t)).Where(t => t.Yetersiz).ToList();
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<BiresYetersizlik> YetersizBirlesimler(bool HesabiEksikDetaylariAtla)
                {
                    // A connection is listed when its yet flags differ from None and Gosterme does
                    // not hide it. Example: with the skip flag true, a connection flagged
                    // Bilinmeyen is hidden even if its Bulon bit is also set.
                    return DesignMap.desmap.Conns.Where(c => c.yet != ConnectionGeneral.Yetersiz.None && !BirlesRap.Gosterme(HesabiEksikDetaylariAtla, c)).Select(c => new BiresYetersizlik(c)).ToList();
                }

                /// <summary>
                /// A frame with no output counts as Tasarlanmadi, which differs from None, so
                /// undesigned frames are listed as failing; concrete frames are left out unless
                /// BaCubukCikti is true.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                /// <summary>
                /// The failing members; BaCubukCikti takes the concrete ones in too.
                /// </summary>
                public List<FrameYetersizlik> YetersizCubuklar(bool BaCubukCikti)
                {
                    // The same failing test is repeated in the MapFrame constructor of
                    // FrameYetersizlik, so each item made here has Yetersiz set to true.
                    return DesignMap.desmap.Frames.Where(f => (BaCubukCikti || f.MatDesTypeUN != MapFrame.MaterialDesign.Concrete) && (f.output?.Yetersiz ?? MapFrame.DesignOut.FrmYetersizlik.Tasarlanmadi) != MapFrame.DesignOut.FrmYetersizlik.None)
                        .Select(f => new FrameYetersizlik(f)).ToList();
                }

                // Complementary message about defficiency of checkin
                /// <summary>
                /// Please dont change it without Checking 'Sections deficiency report' out put
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<GenelYetersizlik> YetersizYapiGenel()
                {
                    // This overload discards both the seismic error and the other-error flags, and
                    // only the list is returned. All four overloads route to the two-out version,
                    // so any logic change belongs there.
                    return this.YetersizYapiGenel(out SeismStrucCheck.SeismicError _, out OtherErrors _);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<GenelYetersizlik> YetersizYapiGenel(out OtherErrors OtrErr)
                {
                    // The seismic error is discarded, and only the other-error flags are passed
                    // back to the caller.
                    return this.YetersizYapiGenel(out SeismStrucCheck.SeismicError _, out OtrErr);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<GenelYetersizlik> YetersizYapiGenel(out SeismStrucCheck.SeismicError ErrDep)
                {
                    // The other-error flags are discarded, and only the seismic error is passed
                    // back to the caller.
                    return this.YetersizYapiGenel(out ErrDep, out OtherErrors _);
                }
                /// <summary>
                /// This is the single overload that does the work. Both out values are always
                /// assigned, even when the returned list is empty.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public List<GenelYetersizlik> YetersizYapiGenel(out SeismStrucCheck.SeismicError ErrDep, out OtherErrors OtrErr)
                {
                    // Start from an empty list rather than null, so callers can enumerate the
                    // result without a null check even when no general fault is recorded.
                    List<GenelYetersizlik> ret = new List<GenelYetersizlik>();
                    // Every out parameter has to be assigned before the method returns, so the
                    // seismic error is reset to its default here before any check can set it.
                    ErrDep = default(SeismStrucCheck.SeismicError);
                    // OtherErrors.None is zero, so with no fault recorded a caller that tests any
                    // flag against this value gets false.
                    OtrErr = OtherErrors.None;
                    return ret;
                }

                #region Diğer

                /// <summary>
                /// Common base for one failing item. MenuName, GuvenlikKatsMek and YetStr are
                /// virtual so each kind of item can give its own label, safety factor and message.
                /// The base also implements MyM.IKarsilastir through Kars.
                /// </summary>
                public abstract class ElemanYetersizlik : Genel.MyM.IKarsilastir
                {
                    public virtual string MenuName
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => null;
                    }
                    /// <summary>
                    /// The safety factor that each subclass overrides for its own kind of item.
                    /// </summary>
                    public virtual float GuvenlikKatsMek
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => 0;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual string YetStr()
                    {
                        return null;
                    }
                    /// <summary>
                    /// Kars widens GuvenlikKatsMek to double, and YetersizElLisRap sorts on it, so
                    /// overriding GuvenlikKatsMek moves an item in the list.
                    /// </summary>
                    public double Kars
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => GuvenlikKatsMek;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        // Null parts join as empty text, so an item with the name B12 and text
                        // "bolts" prints "B12: bolts".
                        return MenuName + ": " + YetStr();
                    }
                    /// <summary>
                    /// Protected, so only the item classes below can build an instance.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected ElemanYetersizlik()
                    {
                    }
                }

                /// <summary>
                /// One failing item built from a MapSingleFoundation. The Yetersiz field starts
                /// false.
                /// </summary>
                public class StaStrcElmYetersizlik : ElemanYetersizlik
                {
                    public bool Yetersiz = false;

                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal StaStrcElmYetersizlik(MapSingleFoundation tem)
                    {
                        return;
                    }

                    public override string MenuName
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => null;
                    }
                    /// <summary>
                    /// Starts at 1 before any check result is stored.
                    /// </summary>
                    float gk = 1;
                    public override float GuvenlikKatsMek
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => 0;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string YetStr()
                    {
                        return null;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal string YetStrUzun()
                    {
                        return null;
                    }
                }

                /// <summary>
                /// One failing frame. It can be built either from a plain Frame with an error text
                /// and a seismic flag, or from a MapFrame.
                /// </summary>
                public class FrameYetersizlik : ElemanYetersizlik
                {
                    /// <summary>
                    /// Set true by the Frame constructor and by the test on output in the MapFrame
                    /// constructor.
                    /// </summary>
                    public bool Yetersiz = false;

                    /// <summary>
                    /// Filled by both constructors; MenuName falls back to it when mfrm is null or
                    /// has no Name.
                    /// </summary>
                    private Frame Frame;
                    /// <summary>
                    /// Only the Frame constructor sets it, and YetStr returns it only when mfrm is
                    /// null.
                    /// </summary>
                    private string EkHata;
                    /// <summary>
                    /// Set only by the MapFrame constructor; when present it supplies the name, the
                    /// safety factor and the failure text.
                    /// </summary>
                    private MapFrame mfrm;
                    public override string MenuName
                    {
                        // Order is the design member name, then the frame name, then F plus the
                        // Id. Example: no mfrm and a frame with empty Name and Id 7 gives "F7".
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => mfrm?.Name ?? (string.IsNullOrEmpty(Frame.Name) ? "F" + Frame.Id : Frame.Name);
                    }
                    /// <summary>
                    /// Depremsel marks whether the error text comes from the seismic checks.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal FrameYetersizlik(Frame Frame, string Hata, bool Depremsel)
                    {
                        this.Frame = Frame;
                        EkHata = Hata;
                        // An item built from a plain Frame and an error text is always marked
                        // failing.
                        Yetersiz = true;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal FrameYetersizlik(MapFrame frm)
                    {
                        mfrm = frm;
                        // The first sub-frame is stored so MenuName can still fall back to a frame
                        // name when the design member has none.
                        Frame = frm.Frames[0].Frame;
                        // Missing output counts as Tasarlanmadi, so a frame that was never
                        // designed is marked failing.
                        Yetersiz = (frm.output?.Yetersiz ?? MapFrame.DesignOut.FrmYetersizlik.Tasarlanmadi) != MapFrame.DesignOut.FrmYetersizlik.None;
                    }
                    public override float GuvenlikKatsMek
                    {
                        // Items built from a plain Frame, or with no output, report 0 and so sort
                        // ahead of every item with a positive factor.
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => mfrm?.output?.GuvenlikKatsMek ?? 0;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string YetStr()
                    {
                        // The design member's own failure text wins; otherwise the error text
                        // given to the Frame constructor is returned.
                        return mfrm != null ? MapFrame.DesignOut.Yetersizlik(mfrm) : EkHata;
                    }

                    /// <summary>
                    /// Writes the explanatory notes for the given frame-failure and seismic-warning
                    /// data into dbase.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal static void Aciklamalar(MapFrame.DesignOut.FrmYetersizlik TasAll,
                        MapFrame.DesignOut.HesapSonuc.TDYOrtak.HataUyar DepAll, DocBase dbase)
                    {
                        return;
                    }
                }

                /// <summary>
                /// One failing connection built from a ConnectionGeneral. Message holds its text.
                /// </summary>
                public class BiresYetersizlik : ElemanYetersizlik
                {
                    /// <summary>
                    /// Starts as the connection name and is public, so a caller can replace the
                    /// label that MenuName shows.
                    /// </summary>
                    public string Message;
                    /// <summary>
                    /// Kept so the safety factor and the failure bits are read from the connection
                    /// each time they are asked for.
                    /// </summary>
                    readonly ConnectionGeneral conn;

                    public override string MenuName
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => Message;
                    }

                    public override float GuvenlikKatsMek
                    {
                        // Read from the connection on each call, so Kars and the sort follow the
                        // connection's current value.
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => conn.GuvenlikKatsMek;
                    }

                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal BiresYetersizlik(ConnectionGeneral conn)
                    {
                        this.conn = conn;
                        Message = conn.Name;
                    }

                    /// <summary>
                    /// The parts of the connection that fail.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string YetStr()
                    {
                        var ret = new List<string>();
                        // The local function closes over ret and conn, adding one phrase for each
                        // bit set in yet, in the fixed order of the calls below.
                        void Ekle(ConnectionGeneral.Yetersiz y, string tr, string en) { if ((conn.yet & y) != 0) ret.Add(cl(tr, en)); }
                        // Example: yet with the Bulon and Kaynak bits set gives "bolts, welds" in
                        // English; the order follows these calls, not the bit values.
                        Ekle(ConnectionGeneral.Yetersiz.Bilinmeyen, "hesaplanamadı", "not calculated");
                        Ekle(ConnectionGeneral.Yetersiz.Konst, "konstrüktif kurallar", "detailing rules");
                        Ekle(ConnectionGeneral.Yetersiz.Bulon, "bulon", "bolts");
                        Ekle(ConnectionGeneral.Yetersiz.Kaynak, "kaynak", "welds");
                        Ekle(ConnectionGeneral.Yetersiz.Levha, "levha", "plates");
                        Ekle(ConnectionGeneral.Yetersiz.Profil, "profil", "members");
                        // With none of these bits set, the result is an empty string.
                        return string.Join(", ", ret);
                    }

                    /// <summary>
                    /// Writes the explanatory notes for the given connection-failure data into
                    /// dbase.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal static void Aciklamalar(ConnectionGeneral.Yetersiz hepsi,
                        DocBase dbase)
                    {
                        return;
                    }
                }

                /// <summary>
                /// One general structural fault, such as overturning or loss of stability. It holds
                /// a category and both the Turkish and English texts.
                /// </summary>
                public class GenelYetersizlik : ElemanYetersizlik
                {
                    public string[] BaslikAciklama = null;

                    private string katogori;
                    private string ayrinti;
                    internal OtherErrors OtrErr;

                    public override string MenuName
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => null;
                    }

                    public override float GuvenlikKatsMek
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get => 0;
                    }
                    /// <summary>
                    /// This overload is for faults that come from the seismic checks.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal GenelYetersizlik(string katogori, string tr, string en, SeismStrucCheck.SeismicError e)
                    {
                        return;
                    }

                    /// <summary>
                    /// This overload is for faults described by OtherErrors flags.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal GenelYetersizlik(string katogori, string tr, string en, OtherErrors e)
                    {
                        return;
                    }

                    /// <summary>
                    /// Baslik and Aciklama add a heading and an explanation, kept in
                    /// BaslikAciklama.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    internal GenelYetersizlik(string katogori, string tr, string en, OtherErrors e, string Baslik, string Aciklama)
                    {
                        return;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    private GenelYetersizlik(string katogori, string tr, string en)
                    {
                        return;
                    }

                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string YetStr()
                    {
                        return null;
                    }

                    /// <summary>
                    /// Each read builds a new DocBase, so repeated reads do not share one document.
                    /// </summary>
                    public DocBase Report
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            // A fresh document on every call, so a caller's edits never reach
                            // later reads.
                            DocBase ret = new DocBase();
                            return ret;
                        }
                    }
                }

                /// <summary>
                /// The members are single bits (1, 2, 4), so several faults can be combined in one
                /// value. For example, DuseyYukDevrilme | YapiStabilite gives 5, and testing (value
                /// &amp; YatayYukDevrilme) != 0 on 5 gives false.
                /// </summary>
                public enum OtherErrors
                {
                    /// <summary>
                    /// Zero is the "no general fault" value that YetersizYapiGenel assigns before
                    /// any check runs. Don't give a real fault this value, or it could never be
                    /// told apart from a clean result.
                    /// </summary>
                    None = 0,
                    /// <summary>
                    /// Vertical-load overturning bit; combined with YatayYukDevrilme it gives 3.
                    /// </summary>
                    DuseyYukDevrilme = 1,
                    /// <summary>
                    /// Horizontal-load overturning bit; a test with (value &amp; YatayYukDevrilme)
                    /// != 0 is true for 2, 3, 6 or 7.
                    /// </summary>
                    YatayYukDevrilme = 2,
                    /// <summary>
                    /// The next free bit is 8. A value of 3 or 5 here would overlap the existing
                    /// flags and break bitwise tests.
                    /// </summary>
                    YapiStabilite = 4
                }
                

                #endregion
            }
            #endregion

            #endregion
        }
        #endregion

        #region Raporlar

        #region Ortak fonksiyonlar......................................................................

        /// <summary>
        /// A new StoryLabel is made on each call, so a change to SelectedSsStoryGrup shows up on
        /// the next label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string StoryLabel(MapDiaph md)
        {
            // Builds the story label with the selected story group. SelectableStoryFirst is set to
            // true.
            return new StoryLabel()
            {
                ChoosedStoryType = SelectedSsStoryGrup,
                SelectableStoryFirst = true
            }.Text(md);
        }

        /// <summary>
        /// Picks the report text from a Turkish and an English string. The overloads with extra
        /// objects also take values to insert into the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr)
        {
            // The single-string overload returns the text unchanged, with no Localize call and no
            // English text.
            return tr;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en)
        {
            // Both texts go to DesignMap.Localize, which picks the string for the report; every cl
            // overload funnels into it.
            return DesignMap.Localize(tr, en);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v)
        {
            // The extra values are passed to Localize in the same order, filling the numbered
            // placeholders of the texts, as GenelBilgiRap does with {0} and {1}.
            return DesignMap.Localize(tr, en, v);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v, object v0)
        {
            return DesignMap.Localize(tr, en, v, v0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v, object v0, object v1)
        {
            return DesignMap.Localize(tr, en, v, v0, v1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v, object v0, object v1, object v2)
        {
            return DesignMap.Localize(tr, en, v, v0, v1, v2);
        }
        #endregion.......................................................................................



        #region Hasar Bölgesi Raporu

        /// <summary>
        /// Writes the connection check reports.
        /// </summary>
        private static class BirlesRap
        {
            /// <summary>
            /// Decides whether a connection is left out of the report. HesabiEksikDetaylariAtla
            /// asks for details with missing calculations to be skipped.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool Gosterme(bool HesabiEksikDetaylariAtla, ConnectionGeneral cnn)
            {
                // Hides a connection only when the caller asks to skip and its Bilinmeyen bit is
                // set; with the flag false, nothing is ever hidden.
                return HesabiEksikDetaylariAtla && (cnn.yet & ConnectionGeneral.Yetersiz.Bilinmeyen) != 0;
            }

            #region Bağlantı raporları.............................................................

            #region ALl------------------------------------/

            /// <summary>
            /// A table per connection type first, then, when DetayHesap is true, each connection's
            /// own calculation after all tables.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BirlesimHesapRap(DocBase dbase, bool DetayHesap, bool HesabiEksikDetaylariAtla)
            {
                // A table of each kind of connection, then, asked for, each one's calculation.
                dbase.AddHeading(1, cl("Birleşim hesapları", "Connection checks"));
                // The hidden-connection filter is applied once here, so tables and details show
                // the same set of connections.
                var conns = DesignMap.desmap.Conns.Where(c => !Gosterme(HesabiEksikDetaylariAtla, c)).ToList();
                // Grouping is by runtime type, so each connection class gets its own table;
                // GroupBy keeps the order in which each type first appears.
                foreach (var tip in conns.GroupBy(c => c.GetType()))
                    ConnTabloYap(tip.ToList(), dbase);
                // CiktiOlus passes true only for BirlesimHesapDetay, and that case writes the
                // tables too, before the details.
                if (DetayHesap)
                    foreach (var c in conns) c.ShowRes(dbase);
            }
            #endregion


            /// <summary>
            /// Builds one table for the connections in AllSameType, all of one type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void ConnTabloYap(List<ConnectionGeneral> AllSameType, DocBase dbase)
            {
                // An empty table is added first and then filled by the connections themselves; sat
                // is the row counter they share through ref.
                var tab = dbase.Add(new List<string[]>(), 0);
                int sat = 0;
                // The header comes from the first connection; GroupBy never yields an empty group,
                // so index 0 exists.
                AllSameType[0].TabloCikti(ConnectionGeneral.CiktiTip.Baslik, tab, ref sat);
                // Each connection appends its rows and advances sat, so later connections write
                // below earlier ones.
                foreach (var c in AllSameType) c.TabloCikti(ConnectionGeneral.CiktiTip.TabloAraSatir, tab, ref sat);
            }

            #endregion
        }

        #endregion

        #region Diğer Raporlar

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string SectClass(MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.SectionClass c)
        {
            return c == MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.SectionClass.Class2Clause6224 ? "2 (6.2.2.4)" : ((int)c == 1 ? 1 : (int)c == 2 ? 2 : (int)c == 4 ? 3 : 4).ToString();
        }
        #endregion

        #region Sayfa formatı

        /// <summary>
        /// Sets up the page format with the firm and project names. Iskele switches on the
        /// scaffolding layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SayafaFormat(DocBase dbase, string FirmaIs,
            string ProjeIsim, bool Iskele = false)
        {
            return;
        }
        #endregion

        /// <summary>
        /// Decides which report type the given structure allows. Any extra items are returned
        /// through EkListe.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RaporTip IzinVerilenRapor(Structure Yapi,
            out List<string> EkListe)
        {
            // EkListe is assigned before the return, as every out parameter must be, so callers
            // always get a non-null list.
            EkListe = new List<string>();
            // The general reports and those the designed members' results go into.
            var r = RaporTip.YetersizElLis | RaporTip.ElemanHesapDetay | RaporTip.DesignMap;
            // Both connection reports are allowed as soon as at least one connection exists.
            if (DesignMap.desmap.Conns.Length > 0) r |= RaporTip.BirlesimHesap | RaporTip.BirlesimHesapDetay;
            // Each designed frame ORs in the reports its results need, and frames with no output
            // add nothing. Example: one frame needing BurkEgil and another KesmeDayanimi allow
            // both.
            foreach (var f in DesignMap.desmap.Frames.Where(f => f.output != null)) r |= f.output.FrmGerekliRapor();
            // The three base reports are always present in the result, even for a design with no
            // frames.
            return r;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string RaporStr(RaporTip tip)
        {
            // Gives the progress text for each report type; types without a case fall back to the
            // enum name.
            switch (tip)
            {
                // The failing-list title is shared with GenelRapor so heading and progress text
                // match.
                case RaporTip.YetersizElLis: return GenelRapor._YetersizElLisRap;
                case RaporTip.ElemanHesapDetay: return cl(FrameRapor._CubukHesapDetay, FrameRapor._CubukHesapDetayEN);
                case RaporTip.BurkEgil: return FrameRapor.EC3BurkEgil();
                // BurkBas shows the axial force title, since that case writes the BasincDayRap
                // table.
                case RaporTip.BurkBas: return FrameRapor.BasincDayRap();
                case RaporTip.KesmeDayanimi: return FrameRapor.EC3KesmePlastik();
                case RaporTip.BirlesikEg: return FrameRapor.EC3Egilme();
                case RaporTip.DesignMap: return cl("Tasarım elemanları", "Design members");
                case RaporTip.BirlesimHesap: return cl("Birleşim hesapları", "Connection checks");
                case RaporTip.BirlesimHesapDetay: return cl("Birleşim hesap detayları", "Connection check details");
                // Example: BasitBurulma has no case here, so its progress text is the plain name
                // "BasitBurulma".
                default: return tip.ToString();
            }
        }
        #endregion

        #region Ana hesap raporu


        #region Çıktı oluşturulması

        #region Analizsiz.............................
        /// <summary>
        /// Builds the report parts that do not need analysis results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CiktiOlusAnalizsiz(DocBase dbase, Structure Yapi, RaporTip rap, Control IlerlemeBilgi)
        {
            return ;
        }
        #endregion

        #region ********************************** CiktiOlus ***********************************
        /// <summary>
        /// The main entry point for building the report for the selected report type and load
        /// cases. Progress text is shown on IlerlemeBilgi.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CiktiOlus(DocBase dbase, Structure Yapi,
            RaporTip rap, List<string> EkListe,
            bool BaCubukCikti,
            bool BurkHataMesaj,
            bool HesabiEksikDetaylariAtla,
            List<LoadCase> SelectedLCases, Control IlerlemeBilgi,
            List<Frame> YeterliCubukCiktiVer, FrameRapor.Isim ism)
        {
            // The general report first, then the failing members, then each report the type asks
            // for, in the order of the types. Adequate members are reported when
            // YeterliCubukCiktiVer is null or names them.
            var frms = DesignMap.desmap.Frames.Where(f => YeterliCubukCiktiVer == null || YeterliCubukCiktiVer.Contains(f.Frames[0].Frame)
                || (f.output?.Yetersiz ?? MapFrame.DesignOut.FrmYetersizlik.Tasarlanmadi) != MapFrame.DesignOut.FrmYetersizlik.None).ToList();
            // Progress text is set before each part so a long report shows which part is being
            // written.
            IlerBilVer(cl("Genel bilgiler", "General information"), IlerlemeBilgi);
            // Version is read from this class's assembly, and the scaffolding flag is passed as
            // false.
            GenelRapor.GenelBilgiRap(dbase, Yapi, typeof(RaporKont).Assembly.GetName().Version, false);
            // The failing list is written here, before the loop, and the loop skips it so it is
            // not written twice.
            if (rap.HasFlag(RaporTip.YetersizElLis))
                GenelRapor.YetersizElLisRap(dbase, BaCubukCikti, BurkHataMesaj, HesabiEksikDetaylariAtla);
            // Enum.GetValues returns the members by value, so reports follow the enum's numeric
            // order. None is skipped because HasFlag with a zero value is always true.
            foreach (RaporTip tip in Enum.GetValues(typeof(RaporTip)))
                if (tip != RaporTip.None && tip != RaporTip.YetersizElLis && rap.HasFlag(tip))
                    CiktiOlus(tip.ToString(), EkListe, frms, Yapi, SelectedLCases, dbase, IlerlemeBilgi, ism);
        }
        #endregion
        #region Deprem raporu


        /// <summary>
        /// Shows progress text on the given control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void IlerBilVer(string bil, Control IlerlemeBilgi)
        {
            // A null control is allowed; progress is then not shown and the report is still
            // written.
            if (IlerlemeBilgi != null) IlerlemeBilgi.Text = bil;
        }
        #endregion

        #region yanal etikilerin kontrolü
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void YanalEtkiRaporuHazirla(DocBase dbase)
        {
            return ;
        }
        #endregion

        #region Cıkti olusturma

        /// <summary>
        /// Writes the output section named by cikti for the given frames.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CiktiOlus(string cikti, List<string> EkListe,
            List<MapFrame> OutDesFrms, Structure Yapi,
            List<LoadCase> SelectedLCases, DocBase dbase, Control IlerlemeBilgi,
            FrameRapor.Isim ism)
        {
            // The name comes from an enum member in the public CiktiOlus, so Parse finds it again.
            var tip = (RaporTip)Enum.Parse(typeof(RaporTip), cikti);
            // True when at least one frame has output and the given result accessor is non-null;
            // with no such frame the matching heading is not written at all.
            bool Var(Func<MapFrame.DesignOut.SonucYonet, object> sonuc) => OutDesFrms.Any(f => f.output != null && sonuc(f.output.Sonuclar) != null);
            // RaporStr is used for progress, so types that have no case of their own fall back to
            // the enum name here.
            IlerBilVer(RaporStr(tip), IlerlemeBilgi);
            switch (tip)
            {
                // Detail blocks come from each MapFrame's ShowRes, not from a shared table.
                case RaporTip.ElemanHesapDetay: FrameRapor.CubukHesapDetay(OutDesFrms, dbase); break;
                // The common-parameter table is written first and then the interaction table,
                // under two headings.
                case RaporTip.BurkEgil: FrameRapor.EC3TasOrtak(OutDesFrms, dbase, ism); FrameRapor.EC3BurkEgil(OutDesFrms, dbase, ism); break;
                case RaporTip.BurkBas: FrameRapor.BasincDayRap(OutDesFrms, dbase, ism); break;
                // Each code's tables, where some member has its results.
                case RaporTip.KesmeDayanimi:
                    if (Var(f => f.EC3KesmePlastik())) FrameRapor.EC3KesmePlastik(OutDesFrms, dbase, ism);
                    if (Var(f => f.Kesme())) FrameRapor.KesmeKuvvetiRap(OutDesFrms, dbase, ism);
                    break;
                // Up to three tables, one per code whose results exist, in the order EC3, simple,
                // TS648.
                case RaporTip.BirlesikEg:
                    if (Var(f => f.EC3Egilme())) FrameRapor.EC3Egilme(OutDesFrms, dbase, ism);
                    if (Var(f => f.EgilBurkBasit())) FrameRapor.EgilBurkBasit(OutDesFrms, dbase, ism);
                    if (Var(f => f.TS648Egilme())) FrameRapor.BirlesikEgRap(OutDesFrms, dbase, ism);
                    break;
                // Not guarded by Var, so the heading appears even when no frame has torsion
                // results.
                case RaporTip.BasitBurulma: FrameRapor.BasitBurulma(OutDesFrms, dbase, ism); break;
                case RaporTip.ElemanDepremRapor: FrameRapor.DepremYonRapor(OutDesFrms, dbase, ism); break;
                case RaporTip.DesignMap: FrameRapor.DesignMapRap(OutDesFrms, dbase, ism); break;
                // The skip flag is passed as false, so connections with unknown results appear
                // here even when the failing list hides them.
                case RaporTip.BirlesimHesap: BirlesRap.BirlesimHesapRap(dbase, false, false); break;
                // Writes every connection's calculation after the tables; types with no case in
                // this switch write only their progress text.
                case RaporTip.BirlesimHesapDetay: BirlesRap.BirlesimHesapRap(dbase, true, false); break;
            }
        }

        #endregion
        #endregion

        #region GenelRapor

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool DinamikRaporYeni(DocBase dbase)
        {
            return true;
        }
        #endregion

        #region Deprem Raporları....................................................................

        #region Deprem OpenOut.2007

        #endregion

        #endregion
        #endregion

        #region Deprem raporu..........................................................................

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GenSeisOutput(DocBase dbase, Bir b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GenEC8Output(DocBase output, Bir b)
        {
        }

        /// <summary>
        /// Builds the main table of the seismic report. Iskele selects the scaffolding form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DocObject.Table DepremRapGovde(bool Iskele, Structure yapi)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GenTDY2018Output(DocBase dbase, Bir b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GenTDY2007Output(DocBase dbase, Bir b)
        {
        }

        #region Deprem Hata raporu

        /// <summary>
        /// Writes the seismic error report into dbase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DepremRaporuHazirla(DocBase dbase)
        {
            return;
        }
        #endregion
        #endregion
    }
}
