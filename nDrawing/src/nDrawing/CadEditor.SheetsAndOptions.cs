/*
 * Groups drawing blocks into numbered series of sheets (Pafta) and holds the data that goes with
 * them: title-block words, named sheet sizes, and drawing options. It also creates the layers,
 * text styles and dimension styles a drawing uses, and adds a few editor commands and undo
 * actions. PaftaYonet stores its sheets as a list of series in PaftaHepsi and flattens them
 * through Paftalar() whenever it counts, numbers, searches or re-lays them, so sheet order always
 * follows series order. DrawStylesAlt.GenerateStyles looks up each named layer and style in a
 * DrawingFormats and creates it only when missing, so repeated calls reuse the same objects.
 * ControlBos carries the step counter of a mouse-driven command. ControlStilKopya advances that
 * counter from 1 to 3 to copy one entity's style onto another, and the Act* classes are undo
 * actions that change sheets and blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using Genel;

namespace nDrawing
{
    public partial class CadEditor
    {
        public partial class Pafta : BlockAlt, CizimBlok.IBlocked, ITanimNok
        {
            #region ÖDG
            /// <summary>
            /// Manages sheets as series. Each inner list of PaftaHepsi is one series, and in the
            /// list-adopting constructor and in Ekle a series' 1-based position becomes the paftano
            /// of its sheets.
            /// </summary>
            public class PaftaYonet
            {
                /// <summary>
                /// Returned by TanimBul when no sheet holds a block with the searched name.
                /// </summary>
                internal const string Bulunmuyor = "-?-";
                /// <summary>
                /// Outer list is the series in order and each inner list holds the sheets of one
                /// series. Paftalar() flattens it in this order, so every count, search and
                /// re-layout follows it.
                /// </summary>
                internal List<List<Pafta>> PaftaHepsi = new List<List<Pafta>>();
                /// <summary>
                /// Number for the next sheet. The constructor without an explicit number, and Ekle,
                /// set it to the total sheet count plus one. For example, series of 3 and 1 sheets
                /// give 5.
                /// </summary>
                public int YeniPaftaNo;
                /// <summary>
                /// The Last* fields keep the settings passed to the constructor. The list-adopting
                /// constructor sets them only when its list is not empty, so with an empty list
                /// they stay at their defaults.
                /// </summary>
                TextStyle LasttxtHar;
                bool LastCercevele;
                CadEditor.CizimOpsAlt Lasto;
                double LastPaftaAra;
                Pafta.EkBilgi Lastekbil;

                /// <param name="BlockHepsi">Bütün eski pafta</param>
                /// <param name="PaftaEbat">Yeni PaftaEbadı</param> 
                [MethodImpl(MethodImplOptions.NoInlining)]
                public PaftaYonet(IList<CizimBlok> BlockHepsi, Vec2 PaftaEbat, TextStyle txtHar, bool Cercevele, DrawingFormats format, CadEditor.CizimOpsAlt o, double PaftaAra, EkBilgi ekbil, Genel.MTProgress.Bilgi mt, int YeniPaftaNo)
                {
                    // The settings are stored before PaftaSeriEkle runs, so they are in place
                    // while the sheets are built.
                    LasttxtHar = txtHar;
                    LastCercevele = Cercevele;
                    Lasto = o;
                    LastPaftaAra = PaftaAra;
                    Lastekbil = ekbil;
                    PaftaSeriEkle(BlockHepsi, PaftaEbat, txtHar, Cercevele, format, o, PaftaAra, ekbil, mt);
                    // Assigned after the series are built, so the caller's number is used as given
                    // and is not derived from the sheet count.
                    this.YeniPaftaNo = YeniPaftaNo;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public PaftaYonet(IList<CizimBlok> BlockHepsi, Vec2 PaftaEbat, TextStyle txtHar, bool Cercevele, DrawingFormats format, CadEditor.CizimOpsAlt o, double PaftaAra, EkBilgi ekbil, Genel.MTProgress.Bilgi mt)
                {
                    LasttxtHar = txtHar;
                    LastCercevele = Cercevele;
                    Lasto = o;
                    LastPaftaAra = PaftaAra;
                    Lastekbil = ekbil;
                    PaftaSeriEkle(BlockHepsi, PaftaEbat, txtHar, Cercevele, format, o, PaftaAra, ekbil, mt);
                    // Counted after PaftaSeriEkle, so it includes the new sheets. Each block
                    // becomes a one-sheet series, so 3 blocks give 3 sheets and YeniPaftaNo 4.
                    YeniPaftaNo = this.Paftalar().Count + 1;
                }

                /// <summary>
                /// Adopts existing sheets as one new series instead of building sheets from blocks.
                /// With an empty list nothing is set, PaftaHepsi stays empty and YeniPaftaNo stays
                /// 0.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public PaftaYonet(List<Pafta> Paftalar, Vec2 PaftaEbat, TextStyle txtHar, bool Cercevele, DrawingFormats format, CadEditor.CizimOpsAlt o, double PaftaAra, EkBilgi ekbil, Genel.MTProgress.Bilgi mt)
                {
                    // Every step below assumes at least one sheet, because the prefix is read from
                    // Paftalar[0].
                    if (Paftalar.Count > 0)
                    {
                        LasttxtHar = txtHar;
                        LastCercevele = Cercevele;
                        Lasto = o;
                        LastPaftaAra = PaftaAra;
                        Lastekbil = ekbil;

                        // The prefix is the name up to the first "PAFT", so "X12PAFTA1" gives
                        // "X12". A name without "PAFT" makes IndexOf return -1, and Substring then
                        // throws ArgumentOutOfRangeException.
                        string isim = Paftalar[0].Name;
                        isim = isim.Substring(0, isim.IndexOf("PAFT"));

                        // Cuts the same prefix from every sheet name in parallel and checks that
                        // only one distinct prefix results. The same "PAFT" precondition holds for
                        // every sheet.
                        bool ayni = Paftalar.AsParallel().Select(p => p.Name.Substring(0, p.Name.IndexOf("PAFT"))).Distinct().Count() == 1;
                        // When the sheets carry different prefixes, the series gets this fixed
                        // name instead of the first sheet's prefix.
                        if (!ayni) isim = "BILINMEYEN";

                        // The first sheet opens a new series at the end of PaftaHepsi. The count
                        // after this Add is that series' 1-based number, which is 1 here because
                        // nothing else has been added yet.
                        PaftaHepsi.Add(new List<Pafta>() { Paftalar[0] });
                        Paftalar[0].paftano = PaftaHepsi.Count;
                        Paftalar[0].PIsim = isim;
                        Paftalar[0].EkBil = ekbil;
                        int i = 1;
                        for (; i < Paftalar.Count; i++)
                        {
                            var p = Paftalar[i];
                            // Later sheets get the same series number as the first one.
                            p.paftano = PaftaHepsi.Count;
                            // Every sheet of the series takes the bare prefix as PIsim, as the first
                            // one does and as PaftaSeriEkle names its sheets.
                            p.PIsim = isim;
                            p.EkBil = ekbil;
                            // Appended to the series just opened, which is the last one in
                            // PaftaHepsi.
                            PaftaHepsi[PaftaHepsi.Count - 1].Add(p);
                        }

                        // Re-lays every sheet known to this manager with the frame-block flag off,
                        // then the loop below re-lays each adopted sheet directly.
                        TekrarDuzenle(false);

                        for (i = 0; i < Paftalar.Count; i++)
                        {
                            var p = Paftalar[i];
                            p.TekrarDuzenle(false);
                        }
                    }
                }
                /// <summary>
                /// Turns each block into its own sheet and appends one single-sheet series per
                /// block after any existing series. Earlier series are kept, so a second call adds
                /// more sheets. The frame blocks of the new sheets are cleared only after all
                /// sheets exist, and then the sheets gathered in yeni are re-laid.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void PaftaSeriEkle(IList<CizimBlok> BlockHepsi, Vec2 PaftaEbat, TextStyle txtHar, bool Cercevele, DrawingFormats format, CadEditor.CizimOpsAlt o, double PaftaAra, EkBilgi ekbil, Genel.MTProgress.Bilgi mt)
                {
                    // Passed to each sheet's own PaftaSeriEkle, which can put sheets into it. Only
                    // those sheets are re-laid at the end.
                    List<Pafta> yeni = new List<Pafta>();
                    // One single-sheet list per block, copied into PaftaHepsi after the loop.
                    List<List<Pafta>> tam = new List<List<Pafta>>();
                    // Series name is the first ProjeKelime entry followed by a non-negative random
                    // integer, for example "P" and 4711 give "P4711". ProjeKelime must have at
                    // least one entry, and the EkBilgi defaults provide two.
                    string isim = ekbil.ProjeKelime[0] + new Random().Next();

                    for (int i = 0; i < BlockHepsi.Count; i += 1)
                    {
                        Pafta p = new Pafta(BlockHepsi[i], PaftaEbat, txtHar, format, Cercevele, ekbil, o);


                        // The range i to i+1 passes exactly one block to each sheet, while all
                        // sheets share the same series name and the yeni list.
                        p.PaftaSeriEkle(BlockHepsi, i, i + 1, isim, txtHar, Cercevele, PaftaEbat, o, yeni, format, PaftaAra, ekbil);
                        tam.Add(new List<Pafta> { p });
                        // A cancel is checked on each block, before and after the progress update,
                        // so an abort can stop the loop between sheets.
                        MTProgress.CheckForCancel(mt, () => true, "İşlem iptal edildi.");
                        MTProgress.SetProgress(mt, 100, 100, "");
                        // The percent text is taken before i advances and is truncated. With 3
                        // blocks it shows 0, 33 and 66, never 100.
                        MTProgress.CheckForCancel(mt, () => true, "İşlem iptal edildi.",
                                                            kisalt: "%  " + (int)(100.0 * i / BlockHepsi.Count) + "  ");
                    }
                    // Clears the frame blocks of every new sheet once all of them are built,
                    // before the re-layout below.
                    foreach (var pafs in tam)
                    {
                        foreach (var pf in pafs)
                            pf.CerMasBlok.Clear();
                    }

                    foreach (var item in yeni)
                    {
                        item.TekrarDuzenle(false);
                    }

                    // Each series is copied into a fresh list, so later changes to tam do not
                    // reach PaftaHepsi.
                    foreach (var dizi in tam)
                    {
                        PaftaHepsi.Add(new List<Pafta>(dizi));
                    }
                }

                /// <summary>
                /// The series lists of ekle are added by reference, not copied, so both managers
                /// then share those lists. For example, when this manager has 2 series and ekle has
                /// 1, that series' sheets get paftano 3. With PIsimUpdate false, the sheets keep
                /// their earlier numbers.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Ekle(PaftaYonet ekle, bool PIsimUpdate)
                {
                    // The series of ekle follow this one's; with PIsimUpdate each gets its number here.
                    foreach (var seri in ekle.PaftaHepsi)
                    {
                        PaftaHepsi.Add(seri);
                        if (PIsimUpdate)
                            foreach (Pafta p in seri) p.paftano = PaftaHepsi.Count;
                    }
                    // Recounted over all series after the merge.
                    YeniPaftaNo = Paftalar().Count + 1;
                }

                /// <summary>
                /// Searches the flattened sheets in series order and compares names with ordinal,
                /// case-sensitive ==. Only each sheet's own Blocks list is checked, and the first
                /// sheet with a match wins, so a duplicate name later in the order is never found.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public string TanimBul(string Ara)
                {
                    // The sheet that holds the block of that name.
                    foreach (Pafta p in Paftalar())
                        if (p.Blocks.Any(b => b.Name == Ara)) return p.Name;
                    return Bulunmuyor;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void ReferansTekrarDuzenle()
                {
                }

                /// <summary>
                /// Passes the flag to every sheet in flattened series order.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void TekrarDuzenle(bool BlokCerceveDuzen)
                {
                    foreach (Pafta p in Paftalar())
                        p.TekrarDuzenle(BlokCerceveDuzen);
                }

                /// <summary>
                /// Builds a new flat list on each call. Adding to or removing from the result does
                /// not change PaftaHepsi, but the Pafta objects in it are the stored ones.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<Pafta> Paftalar()
                {
                    return PaftaHepsi.SelectMany(seri => seri).ToList();
                }
            }
            #endregion

            #region ÖDG

            /// <summary>
            /// Standart {EkBilgi;
            /// Firma : Firma;
            /// Projeadı : Üstbilgi;
            /// Çizim Konusu : AltBilgi;}
            /// </summary>
            public class EkBilgi
            {
                /// <summary>
                /// Defaults used until the constructor runs. Splitting an empty firm name later
                /// would give one empty entry.
                /// </summary>
                public string[] FirmKelime = new string[] { };
                /// <summary>
                /// Two empty entries by default, so ProjeKelime[0] is valid in PaftaSeriEkle even
                /// without the constructor.
                /// </summary>
                public string[] ProjeKelime = new string[] { "", "" };
                /// <summary>
                /// Jagged arrays that start with one row of two dashes.
                /// </summary>
                public string[][] AcikKelime = new string[][] { new string[] { "-", "-" } };
                public string[][] Depremsel = new string[][] { new string[] { "-", "-" } };
                public string CizimKonu = "-";
                public string PaftaKisaltma = "-";

                /// <summary>
                /// Stores the subject and abbreviation as given, then builds the word arrays from
                /// the project name, the firm text and any extra notes.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public EkBilgi(string CizimKonu, string PaftaKisaltma, string ProjectName, string Firma, params string[] EkAciklamalar)
                {
                    this.CizimKonu = CizimKonu;
                    this.PaftaKisaltma = PaftaKisaltma;
                    // ProjeKelime holds the project name, a single space and then EkAciklamalar.
                    ProjeKelime = new string[] { ProjectName, " " }.Concat(EkAciklamalar).ToArray();
                    // Splits on CR, LF, '*' and space without removing empty entries, so "A
                    // B\r\nC" gives "A", "B", "" and "C". A null Firma throws
                    // NullReferenceException.
                    FirmKelime = Firma.Split('\r', '\n', '*', ' ');

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static string[] AciklamaMetin(string b)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static List<string> YazKele(string[] b, TextStyle c, double d)
                {
                    return null;
                }
            }
            #endregion
            #region ÖDG
            /// <summary>
            /// A named sheet size in metres (Gen is width, Yuk is height) with preferred scales and
            /// a minimum text height.
            /// </summary>
            public class PaftaEbat
            {
                /// <summary>
                /// A-series table in which the index equals the A number, so DefaultA[1] is A1.
                /// Only A4 is flagged Dikey. The int constructor replaces this array with a fresh
                /// copy.
                /// </summary>
                public static PaftaEbat[] DefaultA = new[]
                {
                    new PaftaEbat("A0", 1.1880, 0.841),
                    new PaftaEbat("A1", 0.841, 0.594),
                    new PaftaEbat("A2", 0.594, 0.4205),
                    new PaftaEbat("A3", 0.4205, 0.297),
                    new PaftaEbat("A4", 0.297, 0.21025, true)
                };

                /// <summary>
                /// Building this table runs the -1 to -4 branches of the int constructor, so
                /// Pan_BoyutForm.Get is called four times when the static fields are first set up.
                /// These entries keep a null Name and zero scales.
                /// </summary>
                public static PaftaEbat[] DefaultCmD_MmD_CmE_MmE = new[]
                {
                    new PaftaEbat(-1),
                    new PaftaEbat(-2),
                    new PaftaEbat(-3),
                    new PaftaEbat(-4)
                };

                public string Name;
                /// <summary>
                /// Set only by the four-argument constructor or copied in the int constructor's
                /// default branch, otherwise false.
                /// </summary>
                public bool Dikey;
                double Gen, Yuk;
                /// <summary>
                /// Builds a new Vec2 on each read, so changing the returned value does not change
                /// the sheet.
                /// </summary>
                public Vec2 Ebat { [MethodImpl(MethodImplOptions.NoInlining)] get { return new Vec2(Gen, Yuk); } }

                /// <summary>
                /// Filled from the Def* constants by the string constructors and left at zero by
                /// the int constructor.
                /// </summary>
                public double PrefOlcekEksen, PrefOlcekKesit, PrefOlcekPlan, PrefMinYazBoy;
                /// <summary>
                /// The three default scales are 0.1 for sections, 0.05 for axes and 0.02 for plans.
                /// </summary>
                public const double DefAOlcekKesit = 10.0 / 100.0;
                public const double DefAOlcekEksen = 5.0 / 100.0;
                public const double DefAOlcekPlan = 2.0 / 100.0;
                /// <summary>
                /// Multiplied by the axis scale, which gives 0.04 × 0.05 = 0.002, the same value as
                /// DefAMinYazBoy.
                /// </summary>
                public const double DefOlcekMinYazBoyOlcEksenCarp = 4.0 / 100.0;
                public const double DefAMinYazBoy = 0.002;

                [MethodImpl(MethodImplOptions.NoInlining)]
                /// <summary>
                /// Yazılan değildeki A paftaları   
                /// </summary>
                /// <param name="Auto"> A1paftaboyutudemek mesela 1 verirsen A1,2 verirsen A2 ,4 verirsen A4</param>
                public PaftaEbat(int Auto)
                {
                    // int.MinValue makes Math.Abs in the default branch throw OverflowException,
                    // and 0 gives A0.
                    switch (Auto)
                    {
                        case -1:
                            Genel.MaxHata.SrvColAdd("CmD Pan Pafta ebatı otomatik oluşturuldu (-1 belli değer yok ) ");
                            Pan_BoyutForm.Get("CmD Pan Pafta Ölçü Ayarı", ref Gen, ref Yuk);
                            break;
                        case -2:
                            Genel.MaxHata.SrvColAdd("MmD Pan Pafta ebatı otomatik oluşturuldu (-2 belli değer yok )");
                            Pan_BoyutForm.Get("MmD Pan Pafta Ölçü Ayarı", ref Gen, ref Yuk);
                            break;
                        case -3:
                            Genel.MaxHata.SrvColAdd("CmE Pan Pafta ebatı otomatik oluşturuldu (-3 belli değer yok )");
                            Pan_BoyutForm.Get("CmE Pan Pafta Ölçü Ayarı", ref Gen, ref Yuk);
                            break;
                        case -4:
                            Genel.MaxHata.SrvColAdd("MmE Pan Pafta ebatı otomatik oluşturuldu (-4 belli değer yok )");
                            Pan_BoyutForm.Get("MmE Pan Pafta Ölçü Ayarı", ref Gen, ref Yuk);
                            break;
                        default:
                            var paflar = new PaftaEbat[]
                            {
                                    new PaftaEbat("A0", 1.188, 0.841),
                                    new PaftaEbat("A1", 0.841, 0.594),
                                    new PaftaEbat("A2", 0.594, 0.4205),
                                    new PaftaEbat("A3", 0.4205, 0.297),
                                    new PaftaEbat("A4", 0.297, 0.21025, true)
                            };
                            // Replaces the shared static table each time this branch runs. Earlier
                            // edits to DefaultA entries are dropped, and CizimOpsAlt.DefPaf then
                            // returns the new A1 object.
                            PaftaEbat.DefaultA = paflar;
                            // The code is mapped by absolute value to table index, so 1 gives A1
                            // and 4 gives A4. Values whose absolute value is above 4 throw
                            // IndexOutOfRangeException. This path copies only name,
                            // orientation and size, leaving the Pref* scales at zero.
                            PaftaEbat seck = paflar[System.Math.Abs(Auto)];

                            this.Name = seck.Name;
                            this.Dikey = seck.Dikey;
                            this.Gen = seck.Gen;
                            this.Yuk = seck.Yuk;
                            break;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                /// <summary>
                /// yazılan x ve y de olan pafta yapar
                /// </summary>
                /// <param name="Name">Pafta ismi</param>
                /// <param name="EbatX">Yatay Ölçü metre</param>
                /// <param name="EbatY">Düşey Ölçü metre</param>
                public PaftaEbat(string Name, double EbatX, double EbatY)
                {
                    this.Name = Name;
                    this.Gen = EbatX;
                    this.Yuk = EbatY;

                    this.PrefOlcekEksen = PaftaEbat.DefAOlcekEksen;
                    this.PrefOlcekKesit = PaftaEbat.DefAOlcekKesit;
                    this.PrefOlcekPlan = PaftaEbat.DefAOlcekPlan;
                    // Uses PrefOlcekEksen, which was set on the line above, so this order must be
                    // kept.
                    this.PrefMinYazBoy = PaftaEbat.DefOlcekMinYazBoyOlcEksenCarp * PrefOlcekEksen;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                /// <summary>
                /// yazılan x ve y de olan pafta yapar
                /// </summary>
                /// <param name="Name">Pafta ismi</param>
                /// <param name="EbatX">Yatay Ölçü metre</param>
                /// <param name="EbatY">Düşey Ölçü metre</param>
                public PaftaEbat(string Name, double EbatX, double EbatY, bool Dikey)
                {
                    this.Name = Name;
                    this.Gen = EbatX;
                    this.Yuk = EbatY;
                    this.Dikey = Dikey;
                    this.PrefOlcekEksen = PaftaEbat.DefAOlcekEksen;
                    this.PrefOlcekKesit = PaftaEbat.DefAOlcekKesit;
                    this.PrefOlcekPlan = PaftaEbat.DefAOlcekPlan;
                    this.PrefMinYazBoy = PaftaEbat.DefOlcekMinYazBoyOlcEksenCarp * PrefOlcekEksen;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void EbatAyarla(string Name, double EbatX, double EbatY)
                {
                }
            }
            #endregion
        }

        /// <summary>
        /// Drawing options shared by style generation and sheet building. The constructor is
        /// protected, so instances come from derived or nested code.
        /// </summary>
        public class CizimOpsAlt
        {
            /// <summary>
            /// Static copy of the hidden line type.
            /// </summary>
            public static Linetype LineHIDDEN = Linetype.LineHIDDEN;
            /// <summary>
            /// GenerateStyles uses this as the base text height when it is above zero, otherwise
            /// 0.002.
            /// </summary>
            public float MinYazYuk;
            public bool Haritalama;
            public bool PlandaKesimUret;
            public bool PaftaOptim;
            public DrawStylesAlt drst;
            public KullaniciOpsiyonAlt KulOps;
            /// <summary>
            /// A single static slot shared by all code, null until something assigns it.
            /// </summary>
            public static CizimOpsAlt WorkingOps = null;
            public double OlcekEksen;
            public double OlcekKesit;
            public double OlcekPlan;
            public double OlcekGosterBol;
            /// <summary>
            /// A null value makes GenerateStyles use "romans" as the font.
            /// </summary>
            public string FontName;
            public bool LayerRenkCizKal;

            /// <summary>
            /// The default sheet: A1.
            /// </summary>
            public static Pafta.PaftaEbat DefPaf { [MethodImpl(MethodImplOptions.NoInlining)] get { return Pafta.PaftaEbat.DefaultA[1]; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected CizimOpsAlt()
            {
            }

            /// <summary>
            /// Serializable user options: layer styles, sheet size, scales and text settings.
            /// </summary>
            [Serializable]
            public class KullaniciOpsiyonAlt
            {
                public List<UserStyles> UserStylesAll;


                /// <summary>
                /// Created once when the type's static fields are initialized and shared by all
                /// instances.
                /// </summary>
                static InstalledFontCollection InstalledFonts = new InstalledFontCollection();
                [MethodImpl(MethodImplOptions.NoInlining)]
                protected static string ValidFont(string FontName)
                {
                    return null;
                }
                public string PaftaIsim;

                /// <summary>
                /// Profil çizgilerinin mi yoksa bulundukları katmandaki çizgi tarzına göre mi çizileceğini belirler.
                /// </summary>
                public bool LayerRenkCizKalin;
                /// <summary>
                /// Sheet width and height stored as two numbers rather than a Vec2.
                /// </summary>
                public double PaftaEbatX, PaftaEbatY;
                public float MinimumYaziYuksekAyar;

                public double OlcekEksen;
                public double OlcekKesit;
                public double OlcekPlan;

                //Resimci Olcekleri
                public double OpsiyonOlcekGosterBol;

                protected string fontname;


                public string FontName { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }


                /// <summary>
                /// Per-instance value that starts equal to the YaziGenOran70 preset. YaziGenOran100
                /// is the other preset.
                /// </summary>
                public int YaziGenOran = 70;
                public static int YaziGenOran70 = 70;
                public static int YaziGenOran100 = 100;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static List<UserStyles> VarsayilanStiller()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public KullaniciOpsiyonAlt()
                {
                }

                /// <summary>
                /// One user-defined layer style: name, colour number, width, line type and plot
                /// flag.
                /// </summary>
                [Serializable]
                public class UserStyles
                    {
                        public string UserName;
                        public int Color;
                        public int LineWidth;
                        public Linetype Linetype;
                        public bool DisablePlot;

                        private string codename;

                        [NonSerialized]
                        public List<System.Windows.Forms.Control> Controls;//Kullanıcı ekranında görünt

                        /// <summary>
                        /// Defaults to width 1 and a continuous line type. The colour enum is
                        /// stored as its int value.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public UserStyles(string LayName, Tools2D.DrawinColors LayCol)
                        {
                            this.UserName = LayName;
                            this.Color = (int)LayCol;
                            this.LineWidth = 1;
                            this.Linetype = Linetype.LineCONTINUOUS;
                            Controls = new List<System.Windows.Forms.Control>();
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public UserStyles(string LayName, Tools2D.DrawinColors LayCol, int LayLineWidth)
                        {
                            this.UserName = LayName;
                            this.Color = (int)LayCol;
                            this.LineWidth = LayLineWidth;
                            this.Linetype = Linetype.LineCONTINUOUS;
                            this.Controls = new List<System.Windows.Forms.Control>();
                        }
                        /// <summary>
                        /// Sets all four style values directly.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public UserStyles(string LayName, Tools2D.DrawinColors LayCol, Linetype LayLinetype, int LayLineWidth)
                        {
                            this.UserName = LayName;
                            this.Color = (int)LayCol;
                            this.LineWidth = LayLineWidth;
                            this.Linetype = LayLinetype;
                            this.Controls = new List<System.Windows.Forms.Control>();
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public void Add(ref Layer l, DrawingFormats d)
                        {
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public void Add(ref Layer l, DrawingFormats d, string SpecialName)
                        {
                        }

                        public string CodeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public override string ToString()
                        {
                            return null;
                        }
                    }
            }

            /// <summary>
            /// Holds the layers, text styles and dimension styles of one drawing. The s* constants
            /// are the layer names that GenerateStyles looks up or creates.
            /// </summary>
            public class DrawStylesAlt
            {
                internal const string sLayAksCizgi = "EksenPlan";
                internal const string sLayEksen = "Eksen";
                internal const string sLayGizli = "Gizli";
                internal const string sLayKol = "Kolon";
                internal const string sLayMak = "Makas";
                internal const string sLayPro = "Profil";
                internal const string sLayPro2 = "Profil2";

                internal const string sLayDemir = "Demir";
                internal const string sLayBir = "Birlesim";
                internal const string sLayLevDet = "LevhaDetay";
                internal const string sLayTxt = "Yazi";
                internal const string sLayDim = "Olcu";
                internal const string sLayMetFrm = "Metraj";
                internal const string sLayerPafta = "Pafta";
                internal const string sLayCizgi30 = "Cizgi30";
                internal const string sLayCizgi9 = "Cizgi9";
                internal const string sLayCizgi20 = "Cizgi20";
                internal const string sLaySkip = "SkipLayer";
                internal const string sLayWeld = "Kaynak";


                /// <summary>
                /// Set by GenerateStyles. Several fields share one Layer object, as shown there.
                /// </summary>
                public Layer LayAksCizgi;
                public Layer LayElmEksen;
                public Layer LayGizli;
                public Layer LayPro;
                public Layer LayPro2;
                public Layer LayKir;
                public Layer LayKol;
                public Layer LayAsik; //1.kiriş
                public Layer LayKusak; //2.kiriş
                public Layer LayAraKir;
                public Layer LayMakas;

                public Layer LayTemel;
                public Layer LayDemir;
                public Layer LayBir;
                public Layer LayLevDet;
                public Layer LayTxt;
                public Layer LayDim;
                public Layer LayMetFrm;
                public Layer LayPafta;
                public Layer LayCizgi30;
                public Layer LayCizgi9;
                public Layer LayCizgi20;
                public Layer LayConc;
                public Layer LayWeld;
                public Layer LaySkip;

                /// <summary>
                /// Çizimlerde kullanılacak Text Stilleri.
                /// </summary>
                public TextStyle txtEnKcuk, txtKucuk, txtKonu;
                public TextStyle txtOrta, txtDim, txtOnemli;

                /// <summary>
                /// Çizimlerde kullanılacak boyutlandırma stilleri.
                /// </summary>
                public DimStyle dimEks, dimDet;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void GenerateStyles(DrawingFormats d, CadEditor.CizimOpsAlt o)
                {
                    // One layer per kind of line, each made once in d; texts are sized from the
                    // smallest text height of the options.
                    Layer Lay(string isim, int renk, int kalinlik, Linetype tip = Linetype.LineCONTINUOUS)
                    {
                        // A null result from the name lookup means the layer is missing. An
                        // existing layer keeps its own colour, width and line type, and the
                        // arguments apply only when a layer is created.
                        Layer l = d.Layers[isim];
                        if (l == null)
                        {
                            // The new layer gets the collection and the drawing format before it
                            // is added, so it is fully set up when it joins d.Layers.
                            l = new Layer(d.Layers) { Name = isim, Color = renk, LineWidth = kalinlik, Linetype = tip };
                            l.SetDrawingFormat(d);
                            d.Layers.Add(l);
                        }
                        return l;
                    }
                    LayAksCizgi = Lay(sLayAksCizgi, 1, 1, Linetype.LineCENTER);
                    LayElmEksen = Lay(sLayEksen, 1, 1, Linetype.LineCENTER);
                    LayGizli = Lay(sLayGizli, 8, 1, Linetype.LineHIDDEN);
                    LayKol = Lay(sLayKol, 4, 3);
                    LayMakas = Lay(sLayMak, 4, 2);
                    LayPro = Lay(sLayPro, 7, 3);
                    LayPro2 = Lay(sLayPro2, 7, 2);
                    // All four beam fields point to the same Profil layer, so a change through any
                    // of them affects all of them.
                    LayKir = LayAsik = LayKusak = LayAraKir = LayPro;
                    // Foundation and concrete share one layer named "Temel", which has no s*
                    // constant.
                    LayTemel = LayConc = Lay("Temel", 3, 2);
                    LayDemir = Lay(sLayDemir, 1, 2);
                    LayBir = Lay(sLayBir, 6, 2);
                    LayLevDet = Lay(sLayLevDet, 5, 2);
                    LayTxt = Lay(sLayTxt, 2, 1);
                    LayDim = Lay(sLayDim, 3, 1);
                    LayMetFrm = Lay(sLayMetFrm, 7, 1);
                    LayPafta = Lay(sLayerPafta, 7, 3);
                    LayCizgi30 = Lay(sLayCizgi30, 7, 3);
                    LayCizgi9 = Lay(sLayCizgi9, 9, 1);
                    LayCizgi20 = Lay(sLayCizgi20, 7, 2);
                    LayWeld = Lay(sLayWeld, 6, 1);
                    LaySkip = Lay(sLaySkip, 8, 1);
                    // Set on every call, even for a layer that already existed.
                    LaySkip.SkipLayer = Layer.SkipType.SaveOnly;

                    // Base height h. With MinYazYuk 0 it is 0.002. With 0.004 the styles get
                    // 0.004, 0.005, 0.005, 0.006, 0.008 and 0.01.
                    float h = o.MinYazYuk > 0 ? o.MinYazYuk : (float)Pafta.PaftaEbat.DefAMinYazBoy;
                    TextStyle Yazi(string isim, float yuk)
                    {
                        TextStyle t = d.TextStyles[isim];
                        if (t == null)
                        {
                            // Only new styles take the option font or "romans" and a width factor
                            // of 0.8. An existing style keeps its own settings.
                            t = new TextStyle(d.TextStyles) { Name = isim, Font = o.FontName ?? "romans", Height = yuk, WidthFactor = 0.8f };
                            d.TextStyles.Add(t);
                        }
                        return t;
                    }
                    txtEnKcuk = Yazi("EnKucuk", h);
                    txtKucuk = Yazi("Kucuk", h * 1.25f);
                    // Dimension text uses the same height as Kucuk.
                    txtDim = Yazi("Olcu", h * 1.25f);
                    txtOrta = Yazi("Orta", h * 1.5f);
                    txtOnemli = Yazi("Onemli", h * 2);
                    txtKonu = Yazi("Konu", h * 2.5f);
                    DimStyle Olcu(string isim)
                    {
                        DimStyle s = d.DimStyles[isim];
                        if (s == null)
                        {
                            // Text and arrow size come from txtDim, so this must run after txtDim
                            // is set. An existing dimension style keeps its own sizes.
                            s = new DimStyle(d.DimStyles) { Name = isim, TextHeight = txtDim.Height, ArrowSize = txtDim.Height };
                            d.DimStyles.Add(s);
                        }
                        return s;
                    }
                    dimEks = Olcu("Eksen");
                    dimDet = Olcu("Detay");
                }
            }
        }
        public partial class SelectHelper
        {
            /// <summary>
            /// Values are powers of two so they can be combined with |. None (0) means no snap.
            /// </summary>
            [Flags]
            public enum SnapTypes : int
            {//Snaple aranan şeyler değiştiği zaman vs. aranan tipleri verilen seçenekler.
                None = 0,
                End = 1,
                Mid = 2,
                Inters = 4,
                Center = 8
            }

            /// <summary>
            /// Uses only the first two points, so ln needs at least two entries.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double SelectUzk(Vec2[] ln, Vec2 mouseonpaf)
            {
                Vec2 ln0 = ln[0], ln1 = ln[1];

                return SelectUzk(ref ln0, ref ln1, ref mouseonpaf);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double SelectUzk(ref Vec2 ln0, ref Vec2 ln1, ref Vec2 mouseonpaf)
            {
                // The result is the absolute value of AreaSin for the two line points and the
                // mouse point, multiplied by the segment length.
                double areaSin = Math.Abs(Tools2D.AreaSin(ln0, ln1, mouseonpaf));

                var fl = Vec2.Fark(ln1, ln0).Length;

                return areaSin * fl;
            }

            /// <summary>
            /// Intersects the line LnStr–LnEnd with the selected segment Secim[0]–Secim[1] and
            /// snaps to that point when the check and the distance test pass. On a snap it moves
            /// DirSec and nearest, sets SnapUzakKARE to Toln, and sets found to Inters by plain
            /// assignment, replacing any flags set before.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SnapLineIntersection(Vec2 LnStr, Vec2 LnEnd,
                    Vec2[] Secim,
                        ref Vec2 DirSec, ref double LSec,
                    ref double SnapUzakKARE, ref double Tol, ref double Toln, ref Vec2 nearest,
                    ref Vec2 mouseloc,
                    ref SelectHelper.SnapTypes found)
            {
                Vec2 i = Tools2D.CizgiIntr(LnStr, LnEnd, Secim[0], Secim[1]);


                // A null intersection, meaning no crossing, skips the snap. The KycUzk test
                // against Tol must also return false.
                if (i != null && !LnStr.KycUzk(ref i, ref Tol))
                {
                    var torth = Tools2D.perp(ref LSec, ref SnapUzakKARE, i, LnStr, LnEnd);
                    // Snaps only when the perp distance is below Toln.
                    if (torth < Toln)
                    {
                        DirSec = i - (DirSec / LSec * torth);
                        nearest = DirSec;
                        SnapUzakKARE = Toln;
                        found = SelectHelper.SnapTypes.Inters;
                    }
                }

            }

        }

        public partial class EditorControl
        {

            /// <summary>
            /// Control adımlarına göre işlemlerin yapıldığı kısım
            /// mouse down : cizgi cizildi yazı yazildi
            /// mouse move : snap -> action mesajları vs düzenlediği kısım 
            /// </summary>
            public class ControlBos
            {
                /// <summary>
                /// Control İçinde bulunan kursör sırasında bulunan obje
                /// </summary>
                public CizimBlok blok;
                /// <summary>
                /// Control adım Sayacı
                /// </summary>
                public int Adim;
                /// <summary>
                /// Control de kursör sırasında kullanıcnın görebileceği uygun mesaj
                /// snap türü vs. Secilen Obje sayıla koordinat gibi bilgileri geribildirim için gösterildiği kısım
                /// </summary>
                public string Mesaj;

                /// <summary>
                /// The editor given at construction. Subclasses use it rather than the editor
                /// argument passed to MouseMove.
                /// </summary>
                protected IDrawingEditor editor;


                [MethodImpl(MethodImplOptions.NoInlining)]
                public ControlBos(IDrawingEditor editor)
                {
                    this.editor = editor;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                protected double Tol()
                {
                    return 0;
                }

                /// <summary>
                /// Does nothing in the base class. Subclasses override it to update step messages.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual void MouseMove(Vec2 MouseMovePnt, CizimBlok BlokMouse, float pix5, EditorControl.IDrawingEditor editor)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual void MouseDown(Vec2 MouseDownPnt, Genel.WpfOglControl.MouseInfo
                  e)
                { }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual List<Genel.WpfOglControl.ScreenObjs> OnScrnObjs()
                {
                    return null;
                }


                [MethodImpl(MethodImplOptions.NoInlining)]
                protected List<Genel.WpfOglControl.ScreenObjs> OnScrnSnapIsaret()
                {
                    // Returns a new empty list, which callers then fill or return.
                    List<Genel.WpfOglControl.ScreenObjs> tag = new List<Genel.WpfOglControl.ScreenObjs>();

                    return tag;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected void FinishCurrent()
                {
                    // The command is done (or cancelled): back to no step, and the editor runs
                    // no command.
                    Adim = 0;
                    // Clears the block picked during the command so that a new command starts
                    // without one.
                    blok = null;
                    editor.KomutBitir(false);
                }

                /// <summary>
                /// Finds the first block whose frame points contain the point, using the first
                /// sheet's Cercevele. It then picks the nearest entity that passes the layer and
                /// type filter TipAtla and returns that entity's selection points moved to sheet
                /// coordinates. It returns null when no block is found, nothing is hit, or the
                /// index is negative.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                protected Vec2[] Secim_Nesne(Vec2 PointInBlockKoord, float pix5, byte TipAtla)
                {
                    // The blok field is overwritten here and stays set even when a later step
                    // returns null. editor.Paftalar must have at least one sheet.
                    blok = CadEditor.CizimBlok.BlokFindFirstMatch(PointInBlockKoord, editor.Paftalar[0].Cercevele, p => p.CerPnt.ToArray());
                    if (blok == null)
                        return null;

                    {
                        Vec2 Mouse = PointInBlockKoord;

                        // The point is first converted to the block's coordinates, and Mouse
                        // receives the snapped location.
                        if (!SelectHelper.SoonestSect(CadEditor.CizimBlok.Koordinat_Deg_Bl_Pf(PointInBlockKoord, blok),
                                       Mouse, ref Mouse,
                                       pix5,
                            ent => ((Entity)ent).VarOlanKatIleTipAsagiEslesiyor(this.editor.Format, TipAtla),
                                out int OkunanEntityNoInBlok))
                        {
                            return null;
                        }
                        if (OkunanEntityNoInBlok < 0) return null;
                        var item = blok.Entities[OkunanEntityNoInBlok];

                        // The hit entity must implement IEntSelectable, otherwise the call on the
                        // null result throws. The pick width is GirintiAraligi × pix5, and adding
                        // blok.Orjin moves the points from block to sheet coordinates.
                        var Secim = (item as IEntSelectable).CizimSectir(Mouse, editor.Format.DrawingVars.GirintiAraligi * pix5)
                            .ConvArray(p => p + blok.Orjin);
                        (editor as ISelectedLyrTyp)?.SelectedLyrTyp(item);

                        return Secim;
                    }
                }

            }
            /// <summary>
            /// What the commands need from their host editor: sheets, active styles, graphics,
            /// format, the running command, the selected groups, the mouse message and undo.
            /// </summary>
            public interface IDrawingEditor
            {
                Layer LaySkipSaveGrph { get; set; }

                List<Pafta> Paftalar { get; set; }

                int ActiveLayerNo { get; set; }

                int ActiveTextStyleNo { get; set; }

                int ActiveDimStyleNo { get; set; }

                DrawingBase.CadGraphics CadGrp { get; }

                DrawingFormats Format { get; }

                ControlBos actKom { get; set; }

                Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar { get; set; }
                string MouseMesaj { get; set; }
                double SecCevreOfset { get; }

                /// <summary>
                /// ControlBos.FinishCurrent calls this with false when a command ends.
                /// </summary>
                void KomutBitir(bool KomutAktif);

                void ApplyStyle();

                void ShowEditorLines();

                void Undo(UndoHelper.Action act, bool MakeUndo);
            }
            /// <summary>
            /// Style-copy command. At step 1 a left click stores the source entity, at step 2 a
            /// left click applies the source's style to the target, and the next mouse move after
            /// step 3 ends the command. Any other button ends it at once. At Adim 0 a left click
            /// does nothing.
            /// </summary>
            public class ControlStilKopya : ControlBos
            {
                /// <summary>
                /// Source entity picked at step 1 and read at step 2.
                /// </summary>
                Entity Selected;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ControlStilKopya(IDrawingEditor editor) : base(editor)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void MouseMove(Vec2 MouseMovePnt, CizimBlok BlokMouse, float pix5, IDrawingEditor editor)
                {
                    // Step 3 ends on the next move, not on the click. After FinishCurrent, Adim is
                    // 0, so the message lines below set nothing.
                    if (Adim == 3)
                    {
                        FinishCurrent();
                    }
                    if (Adim == 1)
                        this.editor.MouseMesaj = "Kopyalanacak Değeri Seç:";
                    if (Adim == 2)
                        this.editor.MouseMesaj = "Kopyalandı ,Uygulanacak alanı giriniz";
                }


                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void MouseDown(Vec2 MouseDownPnt, Genel.WpfOglControl.MouseInfo e)
                {
                    if (e.Button == Genel.WpfOglControl.MouseButton.Left)
                    {
                        if (Adim == 1)
                        {
                            // Moves on to step 2 even when the pick returns null.
                            Entity Ent = Editor_Select_Entity(editor, out _);
                            Selected = Ent;
                            Adim++;
                        }
                        else if (Adim == 2)
                        {
                            Entity Ent = Editor_Select_Entity(editor, out _);
                            // A missed pick at step 2 still moves to step 3, so the command ends
                            // without a change.
                            if (Ent != null)
                            {
                                Ent.PropDegStilIle(Selected);
                            }

                            Adim++;
                        }
                    }
                    else
                    {
                        FinishCurrent();
                    }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override List<Genel.WpfOglControl.ScreenObjs> OnScrnObjs()
                {
                    // Turns the transparency dots off every time the screen objects are gathered.
                    var tag = base.OnScrnSnapIsaret();

                    if (editor != null)
                        editor.CadGrp.TransparsyDotsPropD = false;
                    return tag;
                }


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void Editor_StaticOnOffAll(IDrawingEditor editor)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Entity Editor_Select_Entity(IDrawingEditor editor, out CizimBlok blok)
            {
                blok = null;
                return null;
            }
        }
        public partial class Actions
        {
            public class ActMultipleUndo : UndoHelper.Action
            {
                public List<UndoHelper.Action> Undos;
                #region ÖDG
                public event EventHandler BeforeDO;
                public event EventHandler AfterDO;
                public event EventHandler BeforeUNDO;
                public event EventHandler AfterUNDO;
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override bool Do(UndoHelper undo)
                {
                    return true;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void UnDo(UndoHelper undo)
                {
                }
            }
            public class ActAddInnerBlock : UndoHelper.Action
            {
                /// <summary>
                /// The block to insert and its target. A null ContainerBlock means the sheet
                /// itself.
                /// </summary>
                public CizimBlok NewBlock;
                public CizimBlok ContainerBlock;
                Pafta paf;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ActAddInnerBlock(CizimBlok NewBlock, Pafta paf, CizimBlok ContainerBlock = null)
                {
                    this.NewBlock = NewBlock;
                    this.paf = paf;
                    this.ContainerBlock = ContainerBlock;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override bool Do(UndoHelper undo)
                {
                    // The block goes into its container block, else onto the sheet.
                    if (ContainerBlock != null) ContainerBlock.AltBloklar.Add(NewBlock);
                    else paf.Blocks.Add(NewBlock);
                    // The owner is the container block cast to ITanimNok, or the sheet when there
                    // is no container. UnDo takes the block out of the list but leaves this owner
                    // reference unchanged.
                    NewBlock.Pafta = (ITanimNok)ContainerBlock ?? paf;
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void UnDo(UndoHelper undo)
                {
                    // Removes the block from the same list that Do added it to, chosen by the same
                    // null test.
                    if (ContainerBlock != null) ContainerBlock.AltBloklar.Remove(NewBlock);
                    else paf.Blocks.Remove(NewBlock);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar, UndoHelper uh)
                {
                    // Only asks the GL control to redraw, and does nothing when glCont is null.
                    glCont?.InvalidateVisual();
                }
            }
            public class ActAddGrup : UndoHelper.Action
            {
                public CizimBlok ContainerBlock;
                public CizimBlok.Grup NewGrup;
                Pafta paf;
                byte Ozellik;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ActAddGrup(CizimBlok.Grup NewGrup, Pafta paf, CizimBlok ContainerBlock, bool AddEntities)
                {
                    this.NewGrup = NewGrup;
                    this.paf = paf;
                    // On the first call (AddEntities true) with no container given, the group's
                    // Parent is used as the container. Otherwise the given container is kept, even
                    // if it is null.
                    this.ContainerBlock = (ContainerBlock == null && AddEntities) ? NewGrup.Parent : ContainerBlock;


                    // On the first call the group's Entities list ends up empty. The loop removes
                    // each child, and Clear removes whatever remains.
                    if (AddEntities)//(ilk çağrımsa)
                    {
                        {

                            foreach (var entleri in NewGrup.Children)
                                this.NewGrup.Entities.Remove(entleri);
                        }

                        NewGrup.Entities.Clear();
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override bool Do(UndoHelper undo)
                {
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void UnDo(UndoHelper undo)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar,
                    Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar, UndoHelper uh)
                {

                }
            }

            public partial class ActUniteBlock : UndoHelper.Action
            {
                public CizimBlok ContainerBlock;
                public CizimBlok Unite;
                Pafta paf;
                byte Ozellik;


                /// <summary>
                /// Stores the block to unite, its sheet and its container as given.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ActUniteBlock(CizimBlok Unite, Pafta paf, CizimBlok ContainerBlock)
                {
                    this.Unite = Unite;
                    this.paf = paf;
                    this.ContainerBlock = ContainerBlock;

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override bool Do(UndoHelper undo)
                {
                    return true;
                }
            }
        }
    }
}
