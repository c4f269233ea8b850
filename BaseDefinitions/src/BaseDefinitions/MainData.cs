/*
 * Holds the analysis and design settings of a structure model and moves them to and from a
 * line-based key/value store built with Dosyalama. MainData owns the selected codes, the design
 * settings, the seismic settings, the extra building data and a flag set of carrier systems.
 * SaveFile writes these in one order and LoadFile reads them back in the same order, rebuilding
 * each part and choosing the seismic class from the stored type name. A static MainData.mdata
 * holds the current global settings; the loading constructor assigns itself to it, so GetOptions
 * saves and restores it around the temporary instance it builds. Copy and the FillFrom methods
 * duplicate settings by writing to an in-memory store and reading back, so a value reaches the
 * copy only if that round trip carries it. The nested classes carry concrete beam rules, material
 * strengths, Eurocode combination factors and report output filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using Genel;
using Genel.Arayuz;

namespace BaseDefinitions
{
    /// <summary>
    /// Settings for one structure. Only the instance held in the static mdata is global; instances
    /// from Copy or the one-argument constructor stay local unless someone assigns them there.
    /// </summary>
    public class MainData : Savable
    {
        /// <summary>
        /// STA Program Ayar Kaayt Yolu
        /// </summary>
        public const string RegSaveStaSteel = @"StaSteel";
        public const string RegSaveOps = "Ayarlar";
        public const string AlterLis = @"AlterLis";

        #region options data

        /// <summary>
        /// Kaydedilirsde olacak dosya ekstansiyonu
        /// </summary>
        public const string DosyaUzanti = ".mdata";
        /// <summary>
        /// Analizte tasarım için kullanılacak standartlar
        /// </summary>
        public Codes Code;
        /// <summary>
        /// Code and these settings parts are replaced by new objects on every LoadFile, so a
        /// reference taken before a load keeps seeing the old values afterwards.
        /// </summary>
        public DesignCodeData OptDesign;
        /// <summary>
        /// Holds either a SeismicDataTDY2007 or a SeismicDataTDY2018. The runtime class name is
        /// what SaveFile records as SeismicType, and LoadFile uses that name to pick the class
        /// again.
        /// </summary>
        public SeismicData OptSeismic;
        public YapiBilgiEkData YapiEkData;
        /// <summary>
        /// A [Flags] combination of carrier systems per direction. It is stored as its flag names
        /// joined with "+" and parsed back by LoadFile.
        /// </summary>
        public StructureCarrierTypes CarrierSystem;

        #endregion

        /// <summary>
        /// Ayar dosyaları okunurken bu dosya 14 den küçükse okunmayacak.
        /// </summary>
        const int SaveOpsVer = 14;
        /// <summary>
        /// Okunan ayarlar dosyasının versiyonu
        /// </summary>
        public int ReadOpsVer;

        /// <summary>
        /// Created by the static initialiser with stored defaults loaded and no structure. While
        /// that constructor runs, mdata is still null, so the constructor's first step makes the
        /// instance global before its loads run.
        /// </summary>
        public static MainData mdata = new MainData(true, null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string cl(string tr)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string cl(string tr, string en, object v, object v0)
        {
            return null;
        }

        #region STATIC STA OPTIONS

        public static string YeniProjeOpsiyonYer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cl("Proje Ayar ","Project Setting Page "); }
        }
        #endregion

        public Codes.SeismicCodes SeismicCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Codes.SeismicCodes.None; }
        }

        public string CarrierSystemSTR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Builds a fresh settings set without reading stored defaults and without touching the
        /// static mdata. OptSeismic starts as the TDY2007 type. Copy relies on this to get a target
        /// that LoadFile then fills without changing the global settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainData(Structure Yapi)
        {
            Code = new Codes(Yapi);
            OptDesign = new DesignCodeData(this);
            OptSeismic = new SeismicDataTDY2007(this);
            YapiEkData = new YapiBilgiEkData();
        }
        /// <summary>
        /// With the flag set, loads the user-saved lines from the GetRegister entry if there are
        /// any, otherwise the default .mdata file, otherwise an empty list. With the flag cleared,
        /// nothing is loaded: Code, OptDesign, OptSeismic and YapiEkData stay null. Either way the
        /// new instance ends up as mdata.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainData(bool KullaniciKaydedilmisVarsayilanYukle, Structure Yapi)
        {
            // Publishes this instance only when no global one exists yet, as during the static
            // initialiser, so mdata is non-null while the loads below run. An existing global is
            // replaced only at the end of the constructor.
            if (mdata == null) mdata = this;

            if (KullaniciKaydedilmisVarsayilanYukle)
            {
                var SAved = STA.HelperFunctions.GetRegister(RegSaveStaSteel, AlterLis);
                // An empty saved array means no user defaults were stored, and the default
                // settings file is tried instead.
                bool KullanDef = SAved.Length == 0;
                if (!KullanDef)
                {
                    // The saved array is turned into a list because LoadFile reads a List of
                    // lines.
                    LoadFile(SAved.ToList(), Yapi);
                }
                else
                    KullanDef = true;

                if (KullanDef)
                {
                    // A missing default file gives an empty list. LoadFile still runs on it and
                    // creates Code, OptDesign and YapiEkData, plus a TDY2007 OptSeismic, so this
                    // path never leaves a part null.
                    var L = File.Exists(STA.SaConstants.GetDefaultFile(DosyaUzanti)) ? STA.HelperFunctions.SerializeText.Deserialize(STA.SaConstants.GetDefaultFile(DosyaUzanti)) : new List<string>();
                    LoadFile(L, Yapi);
                }
            }
            // Always replaces the global, even when another instance was already there. This is
            // why GetOptions puts the previous one back right after building its temporary
            // instance.
            mdata = this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }

        /// <summary>
        /// Genel opsiyonları kaydedilmiş addan alır
        /// </summary>
        /// <param name="yapi"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetOptions(Structure yapi)
        {
            // Building this temporary object also replaces the static mdata with it, through line
            // 131, so the previous global instance is put back right after it is built.
            MainData oncekiMdata = mdata;
            MainData mdata2 = new MainData(true, yapi);
            mdata = oncekiMdata;
            mdata2.Code.SetOptions(Code);
            // The temporary design settings start from the stored defaults and then take every
            // value the current OptDesign writes out. A Eurocode combination that the current
            // object lacks is not written, so the one from the defaults stays in the result.
            mdata2.OptDesign.FillFrom(OptDesign);
            // FillFrom copies only the fields shared through the Seismic. prefix. The resulting
            // OptSeismic therefore has the class chosen by the stored defaults, carrying the
            // current instance's values.
            mdata2.OptSeismic.FillFrom(OptSeismic);
            // The temporary's objects are adopted rather than copied into the existing ones. Any
            // reference held elsewhere to the old OptDesign or OptSeismic no longer sees later
            // changes.
            OptDesign = mdata2.OptDesign;
            OptSeismic = mdata2.OptSeismic;
        }

        /// <summary>
        /// Deep-copies through the text form: whatever SaveFile writes is what the copy receives,
        /// and the copy's parts are new objects. The constructor used here leaves mdata alone, so
        /// copying never changes the global settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainData Copy(Structure Yapi)
        {
            var Sav = SaveFile();
            MainData res = new MainData(Yapi);
            res.LoadFile(Sav, Yapi);
            return res;
        }
        #region SAVE LOAD

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<string> SaveFile()
        {
            // Written in the order LoadFile reads: version, codes, design settings, carrier
            // system (flag names joined with "+"), the seismic settings' type and values, and the
            // extra building data.
            Genel.Arayuz.Dosyalama dos = new Genel.Arayuz.Dosyalama();
            // The version written is always SaveOpsVer, 14. LoadFile only records the version it
            // finds, in ReadOpsVer.
            dos.Add("OpsVer", SaveOpsVer);
            dos.Set(Code);
            dos.Set(OptDesign);
            // Enum.ToString on a [Flags] value gives names separated by ", ", which become "+"
            // here. For example CercX with PerdY gives "CercX+PerdY". A value that matches a
            // composite member, such as 17, is written as that single name, "CercMerkCapX".
            dos.Add("CarrierSystem", CarrierSystem.ToString().Replace(", ", "+"));
            // With no seismic settings, neither SeismicType nor any seismic values are written.
            // LoadFile then keeps the object it already has, or creates a TDY2007 one.
            if (OptSeismic != null)
            {
                dos.Add("SeismicType", OptSeismic.GetType().Name);
                dos.Set(OptSeismic);
            }
            dos.Set(YapiEkData);
            return dos.Satirlar;
        }
        /// <summary>
        /// Rebuilds Code, OptDesign and YapiEkData from new objects, and OptSeismic when a known
        /// type name is stored; CarrierSystem and ReadOpsVer are plain values. It ends by forcing
        /// TS500_MinEgilmeDonatiTekYuzey to 70 and keeping KolonMinPurs no larger than
        /// KolonMaxPurs, whatever the lines said. The design objects are bound to this instance
        /// through their main field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFile(List<string> Satir, Structure Yapi)
        {
            Genel.Arayuz.Dosyalama dos = new Genel.Arayuz.Dosyalama(Satir);

            // The version is only stored; nothing in this method branches on it.
            ReadOpsVer = dos.GetInt("OpsVer");

            // A new Codes object is made for each load and starts at None and YDKT before the
            // stored values are applied to it.
            Code = new Codes(Yapi);
            dos.Get(Code);

            OptDesign = new DesignCodeData(this);
            dos.Get(OptDesign);

            // Reads the stored carrier text, with an empty string given as the fallback value.
            dos.Fill("CarrierSystem", out string CarrSys, "");
            // Turns the saved "+" separators back into the ", " form that Enum.TryParse accepts
            // for a flag combination. For example "CercX+PerdY" becomes "CercX, PerdY", which
            // parses to 1 | 512 = 513.
            CarrSys = CarrSys.Replace("+", ", ");
            var res = new StructureCarrierTypes();
            // When the text is empty or holds an unknown name, TryParse returns false and sets res
            // to the default, None (0). The result of the call is not checked, so a bad value
            // simply becomes None.
            Enum.TryParse<StructureCarrierTypes>(CarrSys, out res);
            // When nothing parsed and the seismic code reports TDY2007, both directions take every
            // system: BinaX | BinaY = 337 | 674 = 1011.
            if (res == StructureCarrierTypes.None && SeismicCode == Codes.SeismicCodes.TDY2007)
                res = StructureCarrierTypes.BinaX | StructureCarrierTypes.BinaY;
            CarrierSystem = res;

            dos.Fill("SeismicType", out string SeismicType);
            // An unmatched or missing SeismicType leaves OptSeismic as it was before this call. If
            // it has not been assigned yet, it starts as the TDY2007 type with no stored values.
            switch (SeismicType)
            {
                // Each known type name builds a new object bound to this instance and reads the
                // Seismic.-prefixed values into it. The names come from nameof, so they match what
                // SaveFile wrote through GetType().Name. Renaming either class changes the text,
                // and older files then fall to the default branch.
                case nameof(SeismicDataTDY2018):
                    OptSeismic = new SeismicDataTDY2018(this);
                    dos.Get(OptSeismic);
                    break;
                case nameof(SeismicDataTDY2007):
                    OptSeismic = new SeismicDataTDY2007(this);
                    dos.Get(OptSeismic);
                    break;
                default:
                    if (OptSeismic == null)
                        OptSeismic = new SeismicDataTDY2007(this);
                    break;
            }

            // The extra building data is always rebuilt as a new object, even when the lines hold
            // none of its values.
            YapiEkData = new YapiBilgiEkData();
            dos.Get(YapiEkData);

            // Overrides whatever was loaded, so a saved file cannot change this value.
            OptDesign.TS500_MinEgilmeDonatiTekYuzey = 70;
            // Keeps the range ordered. For example, a stored minimum of 0.2 with a maximum of 0.15
            // leaves both at 0.15.
            if (OptDesign.KolonMinPurs > OptDesign.KolonMaxPurs)
                OptDesign.KolonMinPurs = OptDesign.KolonMaxPurs;
        }

        /// <summary>
        /// Replaces any existing file with the lines from SaveFile. File.WriteAllLines writes them
        /// as UTF-8 without a byte order mark.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveFile(string filename)
        {
            File.WriteAllLines(filename, SaveFile());
        }
        /// <summary>
        /// Writes through a UTF-8 StreamWriter. Flush pushes the buffered text into str before
        /// returning, which matters when DisposeStream is false: the writer is then left undisposed
        /// and the caller's stream stays open. With DisposeStream true, disposing the writer also
        /// closes str.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveFile(Stream str, bool DisposeStream = true)
        {
            var sw = new StreamWriter(str);
            foreach (var l in SaveFile()) sw.WriteLine(l);
            sw.Flush();
            if (DisposeStream) sw.Dispose();
        }

        /// <summary>
        /// A missing file is treated as an empty list, so the call still rebuilds every part
        /// instead of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFile(string filename, bool ExistingProject, Structure Yapi)
        {
            List<string> Satir = new List<string>(); if (File.Exists(filename)) Satir = File.ReadLines(filename).ToList();
            LoadFile(Satir, Yapi);
        }

        /// <summary>
        /// Reads all lines through Dosyalama.LoadStreamLines and loads them the same way as a file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFile(Stream str, bool ExistingProject, Structure Yapi)
        {
            List<string> Satir = Dosyalama.LoadStreamLines(str);
            LoadFile(Satir, Yapi);
        }

        #endregion

        #region Codes

        /// <summary>
        /// The selected seismic and steel design codes. The internal constructor means only this
        /// assembly creates them, and MainData makes a new one for each load.
        /// </summary>
        public class Codes : Savable
        {
            /// <summary>
            /// Deprem Kodları
            /// </summary>
            public enum SeismicCodes
            {
                /// <summary>
                /// None has the value 0, so an unset SeismicCodes field reads as None.
                /// </summary>
                None, TDY2007, EC8, TDY2018
            }

            /// <summary>
            /// Çelik Bina Tasarım Kodları
            /// </summary>
            public enum DesignCodesStl
            {
                YDKT, EN199X, EN199XYeni, Aisc360, TS648Esk
            }

            public SeismicCodes Seismic;

            public DesignCodesStl DesCodeStl;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Codes(Structure yapi)
            {
                Seismic = SeismicCodes.None;
                DesCodeStl = DesignCodesStl.YDKT;
            }

            /// <summary>
            /// SeismicData and DesignCodeData both have a field named main, and all parts write
            /// into one store. The prefix keeps each class's keys apart, and LoadFile must use the
            /// same prefix.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SaveFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.SaveFields(this, "Code.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.LoadFields(this, "Code.");
            }

            /// <summary>
            /// Takes over the codes of the other settings.
            /// </summary>
            internal void SetOptions(Codes other)
            {
                Seismic = other.Seismic;
                DesCodeStl = other.DesCodeStl;
            }

        }
        #endregion

        /// <summary>
        /// Seismic settings shared by both regulation-specific subclasses. Neither subclass adds
        /// fields, so FillFrom can copy values between a TDY2007 object and a TDY2018 object.
        /// </summary>
        public class SeismicData : Savable
        {
            #region Temel Ayarlar
            /// <summary>
            /// Spektrum Tipi
            /// </summary>
            public int SpecType;

            /// <summary>
            /// Backing field of PeakGroundAcceleration; sonum below backs Sonum the same way.
            /// </summary>
            double agr;

            double sonum;

            public double ZemGuvArt;

            /// <summary>
            /// default: TDY de bu değer 1.5 olarak verilmektedir.
            /// </summary>
            public double KapKontUstSinirR;

            /// <summary>
            /// Binalarda kapasite hesaplarının yapılırken gözönüne alınacak eksenel basınç kuvvetinin taşıyıcı sistem davranış katsayısıyla çarpılması
            /// </summary>
            public float KapasiteKombCarpUstSinir;

            /// <summary>
            /// Birlesimde profil kapasitesini saglamasi
            /// </summary>
            public bool BirlesimProfilKapasitesiniSaglasin;

            public bool BirlesimYanalDestekli_9_3_6;

            /// <summary>
            /// Madde 9.3.6b ihmal edilecekse işaret
            /// </summary>
            public bool TBDY2018_9_3_6b_Ihmal;

            public float KapasiteHesapCarpanBulonKaynak;
            public float DikDepremEtki;

            public bool CaprazKabulAksUstunde;

            public int KesitNarinlikAraKirAsikKusATLA;

            public int CaprazKirisiKabulTip;

            public bool GenelYetersizlikKontrolu;

            public bool CaprazliAksBirlKapYerine9_6_2_1;

            public bool CaprazKont9_6_1_2TumYapiKuvvet;

            public bool KarmaSunekSistemCaprazIciGucluKolonKontrol;

            /// <summary>
            /// Çaprazlı Birleşimlerin TBDY 9.6.6a,b,c maddelerine göre tahkik edilmesi
            /// </summary>
            public bool CaprazliBirlesim9_6_6tahkik;

            public bool KirisKolonStab9_3_6SadeceC11;

            public bool KirisKolonStab9_3_6KirisTutar;

            public double MaksimumBagKirisUzun;
            public double MinimumBagKirisUzun;
            public bool KucukKesitYuksekSunekAtla;
            public bool DefineReverseCombination;
            public double EC_GamOV;
            public char EC_Ground;
            public double EC_Beta;
            public float EC_BasKap;
            public float EC_KesKap;
            public double EC_Tc;
            public float TBDY18_KolonAltiTemelCarp;
            public bool TDY_KirisMesnetKontrolOnemliDegilseAtla;
            public bool TDY_KirisMesnetKontrolIhmal;
            public bool TDY_BinaDuzensizlikKontrolleriIhmal;
            public bool TDY_KirisMesnetIhmal_15cm;
            public double TDY_Da;
            public bool TemelTasarimiYuksekSunek;
            public bool Madde9612Kontrol;
            #endregion

            /// <summary>
            /// Back reference to the owning settings, set by the constructor. Objects taken over
            /// from another MainData keep pointing at that one.
            /// </summary>
            internal MainData main;

            public double PeakGroundAcceleration
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return agr; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { agr = value; }
            }

            public double Sonum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return sonum; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { sonum = value; }
            }

            public bool EC_DuctileDesignX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }
            public bool EC_DuctileDesignY
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }

            public double[] EC_KapaKontUstSinDepTesCarpan
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
            }

            public bool TDY_DuctileDesignX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }
            public bool TDY_DuctileDesignY
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }
            public bool TDY_KirKolonBirNS4_4_2_1b
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }
            public bool TDY_KolonBasCekKontYap4_3_1_2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }
            public bool TDY_ArttirDepYukKontYap4_2_4
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
            }

            public double[] TDY_KapaKontUstSinDepTesCarpan
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SeismicData(MainData main)
            {
                this.main = main;
            }

            #region Yönetmelik Uygunluk
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool YonetmelikUygunlukTDY2007(nDocument.DocBase dbase, Structure yapi)
            {
                return true;
            }
            /// <summary>
            /// Yönetmelik uygunluğu tablosuna satır ekler
            /// </summary>
            /// <param name="Madde"></param>
            /// <param name="Aciklama"></param>
            /// <param name="AciklamaEN"></param>
            /// <param name="Tasarim"></param>
            /// <param name="Yonetmelikistek"></param>
            /// <param name="BuyukEsit"></param>
            /// <param name="b"></param>
            /// <param name="tab"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AddYonUy(string Madde, string Aciklama, string AciklamaEN, double Tasarim, double Yonetmelikistek, bool BuyukEsit, Genel.Bir.Buyuk b, nDocument.DocObject.Table tab)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AddYonUy(string Madde, string Aciklama,  double Tasarim, double Yonetmelikistek, bool BuyukEsit, Genel.Bir.Buyuk b, nDocument.DocObject.Table tab)
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AddYonUy(string Madde, string Aciklama, string AciklamaEN, bool Tasarim, int Yonetmelikistek, nDocument.DocObject.Table tab)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AddYonUy(string Madde, string Aciklama, bool Tasarim, int Yonetmelikistek, nDocument.DocObject.Table tab)
            {
                return true;
            }
            #endregion

            #region Save Load

            /// <summary>
            /// Both subclasses write under the same Seismic. prefix. The actual class is recorded
            /// separately, as SeismicType, by MainData.SaveFile.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SaveFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.SaveFields(this, "Seismic.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.LoadFields(this, "Seismic.");
            }

            /// <summary>
            /// Takes over the values of the other seismic settings.
            /// </summary>
            internal void FillFrom(SeismicData other)
            {
                // The copy goes through a fresh in-memory store: the other object's fields are
                // written into it, then read back into this one. Only what SaveFields writes is
                // copied.
                var dos = new Genel.Arayuz.Dosyalama();
                other.SaveFile(dos);
                LoadFile(dos);
            }

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool SeismicDesign(Structure Yapi)
            {
                return true;
            }

        }

        /// <summary>
        /// The default seismic type. The MainData(Structure) constructor creates it, and LoadFile
        /// creates it when no seismic settings exist yet and the lines name no known type.
        /// </summary>
        public class SeismicDataTDY2007 : SeismicData
        {
            public SeismicDataTDY2007(MainData main) : base(main)
            {
            }
        }

        /// <summary>
        /// Chosen by LoadFile only when the stored SeismicType is this class's name.
        /// </summary>
        public class SeismicDataTDY2018 : SeismicData
        {
            public SeismicDataTDY2018(MainData main) : base(main)
            {
            }
        }


        #region DesignCode
        /// <summary>
        /// Tasarım kod bilgileri
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class DesignCodeData : Savable
        {
            /// <summary>
            /// Backing fields of the two concrete settings properties further down. They stay null
            /// until first read or set.
            /// </summary>
            private BetonarmeKirisTasarimBilgisi kirisTasarimBilgi;
            private BetonarmeMalzemeBilgisi malzemeBilgi;
            public string tsen4save;
            public double GuseMekHesMinAlan;
            public double ThoBurIhmKARE;
            public double AnaDonatiMerkezPaspayiTemel;
            public double AnaDonatiMerkezPaspayiKolon;
            public double AnaDonatiMerkezPaspayiDoseme;
            public double GrobetonKalin;
            /// <summary>
            /// MainData.LoadFile lowers KolonMinPurs to KolonMaxPurs when a file has the two
            /// reversed.
            /// </summary>
            public double KolonMinPurs;
            public double KolonMaxPurs;
            public double BulonMinAra_Blon;
            public double BulonMinAra_KenPar;
            public double BulonMinAra_KenDik;
            public double MaximumBoyunaDemirAraligi;
            public double MinimumBoyunaDemirAraligi;
            public double DonatiCelikBirimAgirlik;
            public double BulonAgirCarpani;
            public bool WorkOnDisc;
            public bool WorkMultiThread;
            public int HafizaElemanSayi;
            public bool Debug_ShowAllLoads;
            public bool YuzeyElemaniVarsaM2M3Etkilesim;
            public bool DosemeKirisiEC4Hesap;
            public bool DosemeElemanYanalMesnetlenmesiSaglar;
            public bool KirKirGovBulEksIkiKat;
            public bool KompozitDosemeAraKirisMomentiniTutar;
            public bool KompozitDosemeTasarimYDKT;
            public bool RijitBolgeBurulmaAtla;
            public float InceCidarAsikZayifYonMomentTutuluEtKal;
            public float MafsalKabuluIcinYayKatsayisi;
            public float MomentSifirKontrol;
            public bool EgilmeliBurkulmadaBasitKontrolYap;
            public int CelikKirisWarpingChkOps;

            public bool BurlumaBurkulmaBoyuAsikKusakHeryonElemanTutar;

            public bool AraElemanlarKolonlariKapasiteHesaplarindaTutar;
            public bool BurulmaSerbetUzunlugundaBADevamElemaniTutar;

            public int StudCivisi2x;

            /// <summary>
            /// petek döşeme kirişinde bol deliksiz eleman varsa
            /// </summary>
            public bool PetekKirisElastikTasarim;

            /// <summary>
            /// Petek kiriş sinir tutarak delikli dayanım
            /// </summary>
            public double PetekKirisDeliksizMaxBoy;

            public double BurlumaBurkulmaBoyuTutanKolonAlanOran;
            public float BurkulmaTutanKolonAtaletOran;

            public bool CaprazBurkulmaBoyuTamDiagonel;

            public bool BurkulmaBoyuAtananCubuktaDonmeYayiIptal;

            public double CokParBasCubBurkBoyK;

            /// <summary>
            /// Basinc Minimum EkstansinLbSerbest
            /// </summary>
            public double BasincMinimumEksLSerb;

            public double BoruKutuBirlMinToler;
            public double DosemeMesnetTolerans;
            public bool DosemeAyrilmaAnaliz;

            public double TemelMinimumBasincAlani;

            public double TemelFilizAyakUzunCarp;

            /// <summary>
            /// SonluElemanModeli Gerilme Hesabında  Yarım Toleransın Değeri
            /// </summary>
            public double SonluElemanGerilmeNoktasiOrtalamaUzakligi;

            public double YakinLinklerdeBurulmaIhmalHKes;

            /// <summary>
            /// MaxBulDisari
            /// </summary>
            public double MaxBulDisari;

            /// <summary>
            /// KaynakBulonHesapMinimumEksantrisite
            /// </summary>
            public float KaynakBulonHesapMinimumEksantrisite;

            public bool TamPenetrasyonluKutKaynakHerZamanKurtar;

            public float KarYukuSehimKombinasyonCarpani;

            private double demirMaxUzun;

            #region EC
            public double EC_kwc_6_2_6_2;
            public double EC_Nu_ShearAreaFactor;
            public float EC_Gama_m0;
            public float EC_Gama_m1;
            public float EC_Gama_m2;
            public float EC_Gama_m2Kaynak;
            public float EC_Gama_mPETEK;
            public float EC_Gama_m3;
            public float EC_Gama_m7_07;

            public double EC_Bj_JMC;
            public double EC_Alpha;
            public double EC_Alpha_v;
            public double EC_BB5;
            /// <summary>
            /// m = 1.25 + 0.8(Mead,i / Mpl,Rd,i) ≤ 2.2 TS EN 1998-1.
            /// </summary>
            public double Mu_6_3_1_6;
            public float Mu_tab_3_7;
            public float ks_tab_3_6;

            public float EC_Annex2Sat2AnaYonSecimMomOran;
            public double EC_Annex2Tab2KolonKabul;

            /// <summary>
            /// These stay null until set, or until read from a store that holds them. SaveFile
            /// skips null ones, so a null combination stays null through a round trip.
            /// </summary>
            public EC_KombCarpBil EC_Komb_Konut;
            public EC_KombCarpBil EC_Komb_GecIskele;
            #endregion

            #region YDKT
            public float YDKT_Phi;
            public float YDKT_Phi_c;
            public float YDKT_Phi_v;
            public float YDKT_Phi_b;
            public float[] YDKT_PhiOngerBul;
            public float YDKT_MuOngerSurt;
            public float YDKT_Hf;
            public bool YDKT_Bolum14BoruKutuIhmal;
            public float YDKT_13_17;
            public float YDKT_13_18;
            #endregion

            #region TS3357
            public double TS3357_m4_1_BoruProfOran;
            public double TS3357_m4_1_BoruProfIzd;

            public float TS3357_m4_1_BoruKayEmnCarp;
            #endregion

            public bool TS_m3_3_4_2_SigB;

            public double TS_EksKucuk_KolonHesapDin4114;

            public double YanalMesnet_MinProfilAlani_BasikAlaniOran;

            #region TS648
            public bool TS648_KayBulKonstKont;
            public double TS648_MakasKapasiteYukl;
            public double TS648_EC3KontrolKuvCarp;

            public bool TS648_KayMinKalKontYap;

            public bool TS648_KayMaxKont3mmIcinYapma;
            #endregion

            public int FEModelBirlestirNokSa;

            private double birgerihm;
            private double birgerihmKARE;

            /// <summary>
            /// KaynakKesmaAlaniDigerYonMinOran
            /// </summary>
            public double KaynakKesmaAlaniDigerYonMinOran;

            public double TS500_7_6_2_1Karsilastir;

            /// <summary>
            /// MainData.LoadFile sets this to 70 after every load, replacing any stored value.
            /// </summary>
            public double TS500_MinEgilmeDonatiTekYuzey;
            public bool TS500_KolonKirisTasarimAtla;

            public bool IskeleAyar;

            #region Sehim
            public double SehimKrenKiris_Tek;
            public double SehimBasitKiris_Tek;
            /// <summary>
            /// Sekim Kail Ugluk Orani BASITASIKKIRISTEK
            /// </summary>
            public double SehimBasitAsik_Tek;
            /// <summary>
            /// Sekim Kail Ugluk Orani BASITKIRISKOMBINE
            /// </summary>
            public double SehimBasitKiris_Komb;
            /// <summary>
            /// Sekim Kail Ugluk Orani KONSILKIRISKOMBINE
            /// </summary>
            public double SehimKonsolKiris_Komb;

            public double MaxYerdKont;

            public bool Sehim5mKuraliUygula;
            #endregion

            public const int KrenYorulmaKontrolLimitDEFAULT = 10000;

            /// <summary>
            /// Sayi Yorulma Kontrol Limiti
            /// </summary>
            public int KrenYorulmaKontrolLimit;

            #region Kren

            /// <summary>
            /// Max Krenli Krensiz Oran
            /// </summary>
            public float MaxKrenliKrensizOran;

            /// <summary>
            /// Kren YukCarpan Limit
            /// </summary>
            public float KrenYukCarpanLimit;

            /// <summary>
            /// Kren Kirisi Rijit Aralik
            /// </summary>
            public float KrenKirisiRijitlestirmeAraligi;

            #endregion

            #region Birlesim Vasitasi

            public float BasincBirlesimVasitasiNCarpan;

            public float BasincBirlesimVasitasiNCarpanOnemsiz;

            public float EgilmeBirlesimVasitasiBasincCarpan;

            public float OnemsizOturanProfillerBirlesimVasitasiYukAktarimCarpan;

            #endregion

            /// <summary>
            /// When never assigned, this reads as IkisiBirden, the BirlesimHesapKontrol member
            /// whose value is 0.
            /// </summary>
            public BirlesimHesapKontrol BirlesimHesapKontrolSekli2;

            public bool TestKombinasyonu;

            public bool BulonYukDagilimECComp;

            public bool FeBirlesimProfilKontrol;

            public bool FeBirlesimTemelProfilKontrol;

            public bool KolUstOturKirMAf;
            public bool CompMetTekBulonAkmaKontrol;

            public bool BirlesimRijitligiECComp;

            public bool BirlesimRijitligiECCompBaBirl;

            public bool BirlesimRijitligiECCompKaynakAzaltmasi;

            public bool TekYuzeyKaynakliBirlesimMafsal;

            public bool ECCompYeniModelleme;

            public bool BirlKapasiteYuklemesiPlastikDayanim;

            /// <summary>
            /// Makasların çapraz kolonları üzerine bağlanmaması ve konumun uygun olması, çapraz en aşağı seviyede bağlanmaması
            /// </summary>
            public bool MakasIskeleCaprazAzNokta;

            public bool BenzerFeBirlesGrupla;

            public bool AnkrajCubuguBetonTahkikIhmal;
            public bool AnkCubzimKapasiteKontrol;

            /// <summary>
            /// Back reference to the owning settings, set only by the constructor.
            /// </summary>
            internal MainData main;

            #region Beton Ayarları

            [Browsable(true)]
            public BetonarmeKirisTasarimBilgisi BetonarmeKirisTasarimBilgi
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return kirisTasarimBilgi ?? (kirisTasarimBilgi = new BetonarmeKirisTasarimBilgisi()); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { kirisTasarimBilgi = value; }
            }

            /// <summary>
            /// Beton Malzeme
            /// </summary>
            [Browsable(true)]
            public BetonarmeMalzemeBilgisi BetonarmeMalzemeBilgi
            {
                // Same lazy creation as the beam settings: a default material set appears on first
                // read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return malzemeBilgi ?? (malzemeBilgi = new BetonarmeMalzemeBilgisi()); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { malzemeBilgi = value; }
            }

            public string TSEN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            /// <summary>
            /// MaxBoyDonCap
            /// </summary>
            public double DemirMaxUzun
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            /// <summary>
            /// TemelGrobetonKalinligi
            /// </summary>
            public double TEMELGROBETONKALINLIGI
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            public double BirlGerIhmal
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            public double BirlGerIhmalKARE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
            }
            #endregion

            /// <summary>
            /// TS Lb Düzenlenmis Kenetlenme
            /// </summary>
            /// <param name="fyd"></param>
            /// <param name="fctd"></param>
            /// <param name="KonumI"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double TS_LbKenetlenme(double fyd, double fctd, bool KonumI)
            {
                return 0;
            }

            /// <summary>
            /// Cubuk katasi ve cubukun kirilma yeri gozetilecekmi
            /// </summary>
            public bool KancaVar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
            }

            /// <summary>
            /// Only records the owner. The fields here have no initialisers, so every field starts
            /// at its type's default (0, false or null) until LoadFile or FillFrom fills it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DesignCodeData(MainData main)
            {
                this.main = main;
            }

            #region Method

            /// <summary>
            /// Kanca Uzunlukları
            /// </summary>
            /// <param name="CapMM"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double KancaUzun(byte CapMM)
            {
                return 0;
            }

            /// <summary>
            /// İskele Yönetmelik Ayarı
            /// </summary>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IskeleYonetmelikAyar()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool YonetmelikUygunluk(nDocument.DocBase dbase)
            {
                return true;
            }

            /// <summary>
            /// The combination objects follow the Design. fields, each under its own
            /// "Komb&lt;type&gt;." prefix. A null combination is skipped.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SaveFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.SaveFields(this, "Design.");
                EC_Komb_Konut?.SaveFile(dos);
                EC_Komb_GecIskele?.SaveFile(dos);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadFile(Genel.Arayuz.Dosyalama dos)
            {
                dos.LoadFields(this, "Design.");
                // The Eurocode combination factors are read where the file holds them.
                if (dos.Fill("Komb" + EC_KombCarpBil.KombTip.Konut + ".tip", out _))
                    (EC_Komb_Konut = new EC_KombCarpBil(EC_KombCarpBil.KombTip.Konut)).LoadFile(dos);
                if (dos.Fill("Komb" + EC_KombCarpBil.KombTip.GeciciIskele + ".tip", out _))
                    (EC_Komb_GecIskele = new EC_KombCarpBil(EC_KombCarpBil.KombTip.GeciciIskele)).LoadFile(dos);
            }

            /// <summary>
            /// Takes over the values of the other design settings.
            /// </summary>
            internal void FillFrom(DesignCodeData other)
            {
                // When other has no combination objects, nothing about them is written, so this
                // object's existing ones stay as they are.
                var dos = new Genel.Arayuz.Dosyalama();
                other.SaveFile(dos);
                LoadFile(dos);
            }
            #endregion

            #region Beton
            /// <summary>
            /// Concrete beam reinforcement rules, held as ratios and as lengths in metres. Its
            /// methods turn these into limits for a given beam.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class BetonarmeKirisTasarimBilgisi : Savable
            {

                #region PilyeKirisTasarim
                /// <summary>
                /// Pilye acisi;
                /// <para> 45..60</para>
                /// </summary>
                public double PilyeAcisiTemelRadyan;

                /// <summary>
                /// Backing fields of the properties below. Only some are given values by the
                /// constructor; the rest start at 0 or false.
                /// </summary>
                bool lbEkKullan, pilyeKullan;
                double pilyeKolonAraMin1Uzak, pilyeKolonAraMin2AcikOran, pilyeKolonAraMin3YuksOran, pilyeMinAcikKismi, rhoMinCekmeFctdFyd,
                    minBoyDemirAra1, minBoyDemirAra2Cap, altUstDonatiFarkiDengDonOrani, cekmeDonatisiMaxOrani, govdeDonYerlesimYuks,
                    govdeDonYerlesimAra, govdeDonOran, maxKirYuksYuksSerbAc, govdeDonYuksSerbAcMesUyAlan, minMesBasDonCekdonOran,
                    mesUstDonAcikDevamEtOr, etriyeKirSarBolKirOr, etriyeKirSarBolEtrAra1Hkir, etriyeKirSarBolEtrAra2BoyDonCap,
                    etriyeKirSarBolEtrAra3Min, lbAcikDemirUzatmaLTemizOran, lb1DemCap;

                public double[] EtriyeAraliklari;
                public double TemelDagitmaDemiriAralik;

                /// <summary>
                /// LbEkKullanilsin
                /// </summary>
                public bool LbEkKullan
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return lbEkKullan; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { lbEkKullan = value; }
                }

                /// <summary>
                /// Pilye kullanilsin
                /// </summary>
                public bool PilyeKullan
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return pilyeKullan; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { pilyeKullan = value; }
                }

                /// <summary>
                /// Converts on every access, so only the radian field is stored. For example,
                /// setting 45 stores 45 · π / 180 ≈ 0.7854.
                /// </summary>
                public double PilyeAcisiTemelDERECE
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return PilyeAcisiTemelRadyan * 180 / Math.PI; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { PilyeAcisiTemelRadyan = value * Math.PI / 180; }
                }

                /// <summary>
                /// PilyeKolonAraMin
                /// </summary>
                public double PilyeKolonAraMin1Uzak
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return pilyeKolonAraMin1Uzak; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { pilyeKolonAraMin1Uzak = value; }
                }

                /// <summary>
                /// PilyeKolonAraMin2
                /// </summary>
                public double PilyeKolonAraMin2AcikOran
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return pilyeKolonAraMin2AcikOran; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { pilyeKolonAraMin2AcikOran = value; }
                }

                /// <summary>
                /// PilyeKolonAraMin3
                /// </summary>
                public double PilyeKolonAraMin3YuksOran
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return pilyeKolonAraMin3YuksOran; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { pilyeKolonAraMin3YuksOran = value; }
                }

                /// <summary>
                /// MinPilyeAcikKismi
                /// </summary>
                public double PilyeMinAcikKismi
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return pilyeMinAcikKismi; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { pilyeMinAcikKismi = value; }
                }

                #endregion

                public double RhoMinCekmeFctdFyd
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return rhoMinCekmeFctdFyd; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { rhoMinCekmeFctdFyd = value; }
                }

                #region KirişDonatıBilgisi
                /// <summary>
                /// txtMinADemiriAralik
                /// </summary>
                public double MinBoyDemirAra1
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return minBoyDemirAra1; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { minBoyDemirAra1 = value; }
                }

                /// <summary>
                /// txtMinBDemiriAralik
                /// </summary>
                public double MinBoyDemirAra2Cap
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return minBoyDemirAra2Cap; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { minBoyDemirAra2Cap = value; }
                }

                /// <summary>
                /// txtAltUstDonatiFarkiDengDonOrani
                /// </summary>
                public double AltUstDonatiFarkiDengDonOrani
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return altUstDonatiFarkiDengDonOrani; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { altUstDonatiFarkiDengDonOrani = value; }
                }

                /// <summary>
                /// txtCekDonMaxOr
                /// </summary>
                public double CekmeDonatisiMaxOrani
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return cekmeDonatisiMaxOrani; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { cekmeDonatisiMaxOrani = value; }
                }
                #endregion

                #region etriye ve boyuna çapları
                /// <summary>
                /// Govde de cekme donatilari donati yer hesabi
                /// </summary>
                public double GovdeDonYerlesimYuks
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return govdeDonYerlesimYuks; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { govdeDonYerlesimYuks = value; }
                }

                /// <summary>
                /// Govde de cekme donatilari donati yer hesabi
                /// </summary>
                public double GovdeDonYerlesimAra
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return govdeDonYerlesimAra; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { govdeDonYerlesimAra = value; }
                }

                public double GovdeDonOran
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return govdeDonOran; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { govdeDonOran = value; }
                }

                /// <summary>
                /// txtMaxSerbAcik
                /// </summary>
                public double MaxKirYuksYuksSerbAc
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return maxKirYuksYuksSerbAc; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { maxKirYuksYuksSerbAc = value; }
                }

                /// <summary>
                /// txtUyAlanMaxSerbAcik
                /// </summary>
                public double GovdeDonYuksSerbAcMesUyAlan
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return govdeDonYuksSerbAcMesUyAlan; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { govdeDonYuksSerbAcMesUyAlan = value; }
                }

                /// <summary>
                /// txtMinMesEtDon
                /// </summary>
                public double MinMesBasDonCekdonOran
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return minMesBasDonCekdonOran; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { minMesBasDonCekdonOran = value; }
                }

                /// <summary>
                /// txtMesUstAcikDevamOr
                /// </summary>
                public double MesUstDonAcikDevamEtOr
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return mesUstDonAcikDevamEtOr; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { mesUstDonAcikDevamEtOr = value; }
                }

                /// <summary>
                /// txtKirsarEtrbSerbOr
                /// </summary>
                public double EtriyeKirSarBolKirOr
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return etriyeKirSarBolKirOr; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { etriyeKirSarBolKirOr = value; }
                }

                /// <summary>
                /// txtAraEtHghtKir
                /// </summary>
                public double EtriyeKirSarBolEtrAra1Hkir
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return etriyeKirSarBolEtrAra1Hkir; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { etriyeKirSarBolEtrAra1Hkir = value; }
                }

                /// <summary>
                /// txtAraEtDonBoyCap
                /// </summary>
                public double EtriyeKirSarBolEtrAra2BoyDonCap
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return etriyeKirSarBolEtrAra2BoyDonCap; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { etriyeKirSarBolEtrAra2BoyDonCap = value; }
                }

                /// <summary>
                /// txtAraEtriyelerUzk
                /// </summary>
                public double EtriyeKirSarBolEtrAra3Min
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return etriyeKirSarBolEtrAra3Min; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { etriyeKirSarBolEtrAra3Min = value; }
                }

                /// <summary>
                /// txtBoyTemLbAcikOr
                /// </summary>
                public double LbAcikDemirUzatmaLTemizOran
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return lbAcikDemirUzatmaLTemizOran; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { lbAcikDemirUzatmaLTemizOran = value; }
                }

                /// <summary>
                /// txtLBUzatmaMinCap
                /// </summary>
                public double Lb1DemCap
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return lb1DemCap; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { lb1DemCap = value; }
                }
                #endregion

                #region Methods

                /// <summary>
                /// Pilyelananin acikligi
                /// </summary>
                /// <param name="PilyeYuk"></param>
                /// <param name="TemizAcik">Yaklaşık temiz açıklık boyu</param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public double PilyeMinAciklik(double PilyeYuk, double TemizAcik)
                {
                    return 0;
                }

                /// <summary>
                /// Places the bend at PilyeMinAcikKismi from one end and one clear span further on.
                /// For example, 0.5 and a clear span of 4 give (0.5, 4.5).
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2 PilyeKirimYer(double PilyeYuk, double TemizAcik)
                {
                    double Max_Temf_0PYA = PilyeMinAcikKismi;
                    return new Vec2(Max_Temf_0PYA, Max_Temf_0PYA + TemizAcik);

                }

                /// <param name="SolMesCekmeDonAl"></param>
                /// <param name="SagMesCekmeDonAl"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public double MesUstDonAcikDevamEtYakAlan(double SolMesCekmeDonAl, double SagMesCekmeDonAl)
                {
                    // Takes the larger support tension area. With the default ratio 0.25, areas of
                    // 8 and 12 give 0.25 · 12 = 3 in the same area unit.
                    return MesUstDonAcikDevamEtOr * Math.Max(SolMesCekmeDonAl, SagMesCekmeDonAl);
                }

                /// <summary>
                /// Govde donati minimum alanı (iki yuzu topla)
                /// </summary>
                /// <param name="KirYuks"></param>
                /// <param name="KirFaydaliAlan"></param>
                /// <param name="MinTemizAciklik"></param>
                /// <param name="MaxMesTopDemAl"></param>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public double GovdeDonatiMinAlan(double KirYuks, double KirFaydaliAlan, double MinTemizAciklik, double MaxMesTopDemAl)
                {
                    // Web bars are needed only when the depth exceeds GovdeDonYerlesimYuks (0.6 by
                    // default); a depth of exactly 0.6 gives 0. For example, depth 0.7 with an
                    // effective area of 0.195 gives 0.001 · 0.195 = 0.000195. The bar count method
                    // below uses the same threshold: depth 0.7 with spacing 0.3 gives 2 · (⌈2.33⌉
                    // - 1) = 4 bars.
                    return KirYuks > GovdeDonYerlesimYuks ? GovdeDonOran * KirFaydaliAlan : 0;
                }

                /// <param name="KirYuks"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public int GovdeDonatiMinSayiIkiYuzToplam( double KirYuks)
                {
                    // On each face, no more than GovdeDonYerlesimAra apart between the top and
                    // bottom bars.
                    return KirYuks > GovdeDonYerlesimYuks ? 2 * ((int)Math.Ceiling(KirYuks / GovdeDonYerlesimAra) - 1) : 0;
                }

                /// <param name="KirFaydYuks"></param>
                /// <param name="BoyunaDemirCapMetre"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public double EtriyeSarBolMaxAra(double KirFaydYuks, double BoyunaDemirCapMetre)
                {
                    // Takes the smallest of the three limits. For example, a 0.5 effective depth
                    // and a 0.016 bar give min(0.125, 0.128, 0.15) = 0.125.
                    return Math.Min(Math.Min(EtriyeKirSarBolEtrAra1Hkir * KirFaydYuks, EtriyeKirSarBolEtrAra2BoyDonCap * BoyunaDemirCapMetre), EtriyeKirSarBolEtrAra3Min);
                }
                #endregion

                /// <summary>
                /// The TS 500 rules: tension bars ρ ≥ 0.8 fctd / fyd, ρ ≤ 0.02 and ρ - ρ' ≤ 0.85 ρb;
                /// bars at least 25 mm and one diameter apart; a quarter of a support's top bars
                /// run on over the span; webs deeper than 600 mm with bars of 0.001 bw d on both
                /// faces, at most 300 mm apart; bars anchored at least 20 diameters; stirrups in
                /// the confined zones (2 h from the supports) at most h / 4, 8 bar diameters and
                /// 150 mm apart.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public BetonarmeKirisTasarimBilgisi()
                {
                    // Only the fields below get values here. The pilye settings, EtriyeAraliklari
                    // and TemelDagitmaDemiriAralik start at 0 or null, and lbEkKullan and
                    // pilyeKullan start at false.
                    rhoMinCekmeFctdFyd = 0.8;
                    cekmeDonatisiMaxOrani = 0.02;
                    altUstDonatiFarkiDengDonOrani = 0.85;
                    minBoyDemirAra1 = 0.025;
                    minBoyDemirAra2Cap = 1;
                    mesUstDonAcikDevamEtOr = 0.25;
                    govdeDonYerlesimYuks = 0.6;
                    govdeDonYerlesimAra = 0.3;
                    govdeDonOran = 0.001;
                    lb1DemCap = 20;
                    etriyeKirSarBolKirOr = 2;
                    etriyeKirSarBolEtrAra1Hkir = 0.25;
                    etriyeKirSarBolEtrAra2BoyDonCap = 8;
                    etriyeKirSarBolEtrAra3Min = 0.15;
                }

                /// <summary>
                /// Etriyenin kenetlenme uzması
                /// </summary>
                /// <param name="EtrDemCap"></param>
                /// <param name="Fywk"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static double EtriyeKancaUz(double EtrDemCap, double Fywk)
                {
                    return 0;
                }
            }

            /// <summary>
            /// Material strengths and safety factors. The design strengths are derived on each
            /// read, so they follow any change to the characteristic values or the factors.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class BetonarmeMalzemeBilgisi : Savable
            {
                public double Fyk, Fywk, FykDoseme, CelGuvFak, BetGuvFak, BetonCelikYuzeySurtunmeKatsayisi;

                double ekKatsayi1, ekKatsayi2, ekKatsayi3;

                /// <summary>
                /// Another name for CelGuvFak: reading or writing either one sees the same value.
                /// </summary>
                public double CELIKGUVENLIKFAKTORU
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return CelGuvFak; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { CelGuvFak = value; }
                }

                /// <summary>
                /// BETONGUVENLIKFAKTORU
                /// </summary>
                public double BETONGUVENLIKFAKTORU
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return BetGuvFak; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { BetGuvFak = value; }
                }
                /// <summary>
                /// Donatı karateristik dayanım
                /// </summary>
                public double FYK
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return Fyk; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { Fyk = value; }
                }
                /// <summary>
                /// Donatı tasarım dayanımı
                /// </summary>
                public double Fyd
                {
                    // Divides on each read; the defaults give 420 / 1.15 ≈ 365.2 MPa.
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return Fyk / CelGuvFak; }
                }
                public double FydDoseme
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return FykDoseme / CelGuvFak; }
                }

                /// <summary>
                /// Etriye tasarım dayanımı
                /// </summary>
                public double Fywd
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return Fywk / CelGuvFak; }
                }

                #region TBDY
                [MethodImpl(MethodImplOptions.NoInlining)]
                public double Fcd(double Fck)
                {
                    // With the default γmc of 1.5, fck = 30 gives 20 MPa.
                    return Fck / BetGuvFak;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public double Fctk(double Fck)
                {
                    // TS 500 3.3.1: fctk = 0.35 √fck, in MPa.
                    return 0.35 * Math.Sqrt(Fck);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public double Fctd(double Fck)
                {
                    // For fck = 30: fctk = 0.35 · √30 ≈ 1.917, divided by 1.5 ≈ 1.278 MPa.
                    return Fctk(Fck) / BetGuvFak;
                }

                /// <summary> Betonarme elemanların betonunda tanımlı en büyük birim şekildeğişimi</summary>
                public double EpsCu
                {
                    // EpsCu, EpsSu and EpsY are plain aliases of the three private coefficients.
                    // EpsSu is not set by the constructor and starts at 0.
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return ekKatsayi1; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { ekKatsayi1 = value; }
                }

                /// <summary>
                /// Betonarme elemanların donatısının kopma anındaki birim şekil değişimi.
                /// </summary>
                public double EpsSu
                {
                    [MethodImpl(MethodImplOptions.NoInlining)] get { return ekKatsayi2; }
                    [MethodImpl(MethodImplOptions.NoInlining)] set { ekKatsayi2 = value; }
                }

                public double EpsY
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return ekKatsayi3; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { ekKatsayi3 = value; }
                }

                public double EpsYd
                {
                    // Uses the design strength, so the defaults give 365.2 / 200000 ≈ 0.001826.
                    // This is lower than EpsY's 0.0021, which uses fyk.
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return Fyd / 200000; }
                }
                #endregion

                /// <summary>
                /// TS 500's values, in MPa: S420 bars and stirrups (εy = fyk / Es, Es = 200000 MPa),
                /// γms = 1.15, γmc = 1.5, εcu = 0.003.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public BetonarmeMalzemeBilgisi()
                {
                    Fyk = Fywk = FykDoseme = 420;
                    CelGuvFak = 1.15;
                    BetGuvFak = 1.5;
                    ekKatsayi1 = 0.003;
                    // EpsY is computed once here from the starting Fyk. Changing Fyk later does
                    // not update it, unlike EpsYd, which is recomputed on each read.
                    ekKatsayi3 = Fyk / 200000;
                }
            }
            #endregion

            #region EC_KombCarpBil (Eurocode - Kombinasyon Bilgileri)
            /// <summary>
            /// Eurocode partial and combination factors for one combination type. The class is not
            /// Savable; it is stored only through DesignCodeData's SaveFile and LoadFile.
            /// </summary>
            public class EC_KombCarpBil
            {
                /// <summary>
                /// Set only by the constructor and exposed read-only through Tip, so the type also
                /// fixes the store prefix for the object's whole life.
                /// </summary>
                KombTip tip;
                public float GammaGjSup_STR, GammaGjInf_STR, GammaQ1_STR, GammaQi_STR;
                public float Psi0, Psi1, Psi2;

                string KayitStr;

                /// <summary>
                /// Kombinasyon tipi
                /// </summary>
                public KombTip Tip
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return tip; }
                }

                /// <summary>
                /// Kombinasyon tipi
                /// </summary>
                public enum KombTip
                {
                    Konut,
                    GeciciIskele
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public EC_KombCarpBil(KombTip Tip)
                {
                    tip = Tip;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void SaveFile(Genel.Arayuz.Dosyalama dos)
                {
                    // The prefix comes from the enum name, for example "KombGeciciIskele.".
                    // DesignCodeData.LoadFile probes for a key under the same prefix.
                    dos.SaveFields(this, "Komb" + tip + ".");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void LoadFile(Genel.Arayuz.Dosyalama dos)
                {
                    dos.LoadFields(this, "Komb" + tip + ".");
                }

            }
            #endregion

            public enum BirlesimHesapKontrol
            {
                /// <summary>
                /// IkisiBirden has the value 0, so it is the value of any field of this type that
                /// was never assigned.
                /// </summary>
                Klasik=1,Sonlueleman=2, IkisiBirden=0
            }
        }
        #endregion

        /// <summary>
        /// Ek Yapı Bilgisi
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class YapiBilgiEkData : Savable
        {
            /// <summary>
            /// cizimKotu
            /// </summary>
            public double CizimKotu;

            double zembirimagir;

            double bc;

            /// <summary>
            /// Burkulma Hesabı Liste
            /// </summary>
            public bool BurkBoyCaprazDikCapraziTutar, BurkBoyIkiUcuTutuluCubukDikeyYondeAlanaGoreTutucu, BurkBoyIkiUcuTutuluCubukDikeyYondeKuvveteGoreTutucu, BurkBoyMakasIcDuzlemTutulu, BurkBoyCekmeElemani;

            /// <summary>
            /// Static, so one value is shared by every YapiBilgiEkData instance and by every
            /// MainData.
            /// </summary>
            public static bool HataAyiklamaModu;

            public bool BurkBoyBADoseme;
            /// <summary>
            /// Eksik Tasarım Hatalarını Ver
            /// </summary>
            public bool EksikTasarimHatalariniVer;
            /// <summary>
            /// BurkBoy Kontrol En Yakın Nokta Toleransı
            /// </summary>
            public double BurkBoyElemanYakinNoktaTutucuKabul;

            /// <summary>
            /// The constructor is empty, so Cikti stays null until something assigns it.
            /// </summary>
            public CiktiSecenekleri Cikti;

            /// <summary>
            /// zeminKotu
            /// </summary>
            public double ZeminKotu
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            /// <summary>
            /// zeminBirimAgirligi
            /// </summary>
            public double ZeminBirimAgir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string EksikTasarimHatalariniVerSTR(byte secenek)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool YonetmelikUygunluk(nDocument.DocBase dbase)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public YapiBilgiEkData()
            {
            }

            #region Cikti Secenekleri
            /// <summary>
            /// Filters for printed output: which frames, nodes and load levels appear in a report.
            /// </summary>
            public class CiktiSecenekleri
            {
                public string EkNot;
                public string DugumNo;
                public string DugumX;
                public string DugumY;
                public string DugumZ;
                public string AltBaslik;

                #region Tipler
                /// <summary>
                /// Cubuk / Tip / 0= Tip Bakma &lt;br&gt; 1= Tip iStemyorum &lt;br&gt; 2= tip Isteriz &amp;&amp; Tip Kisitlamasi ve TipSadece =1
                /// </summary>
                internal int TipKullan;

                public bool BaCubukCikti;
                public bool BurkHata;
                public bool EksikDetayAtla;
                public bool IskeleKisit;
                public bool CiktiKisalt;

                /// <summary>
                /// Kapak Tanimi
                /// </summary>
                static string[] KapakTanimDEF = new[] { "Altpaylaşım", "Ralleria Prinetro" };

                public List<string> KapakTanim;

                /// <summary>
                /// When this holds at least one element, CiktiFrame ignores the type flags and the
                /// structure and returns only the Frame objects in it.
                /// </summary>
                public HashSet<object> SeciliEleman;

                /// <summary>
                /// min LOad
                /// </summary>
                public double MinLoad;

                public double CizFontCarp;

                /// <summary>
                /// A static default for MinLoad. MinLoad itself is not set by the empty
                /// constructor, so it starts at 0 until assigned.
                /// </summary>
                public static double MINLOADDEF = 0.1;

                public static Vec3 BakisYonuDEFAULT = new Vec3(1, 1, -1).NormalisedVal();

                public bool TipAtla {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// Sadece Istiyor
                /// </summary>
                public bool TipSadece
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipKOLON
                /// </summary>
                public bool TipKOLON
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipKIRIS
                /// </summary>
                public bool TipKIRIS
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipMAKAS
                /// </summary>
                public bool TipMAKAS
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipASIK
                /// </summary>
                public bool TipASIK
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipKUSAK
                /// </summary>
                public bool TipKUSAK
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipGERGI
                /// </summary>
                public bool TipGERGI
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipCAPRAZ
                /// </summary>
                public bool TipCAPRAZ
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                /// <summary>
                /// TipSECILIELEMAN
                /// </summary>
                public bool TipSECILIELEMAN
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set { }
                }
                #endregion

                #region YAZDIRMA
                /// <param name="Yapi"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public HashSet<Frame> CiktiFrame(Structure Yapi)
                {
                    // Each enabled type flag adds its group of design types, and a disabled one
                    // passes 0. With no structure the result is null unless a selection replaces
                    // it below.
                    var CiktiFrm = Yapi == null ? null : Yapi.GetStructurePartsByDesignType(TipKIRIS ? (FrameDesignType.AnaKiriş | FrameDesignType.AraKiriş | FrameDesignType.ConcreteBeam) : 0, TipKOLON ? (FrameDesignType.SteelColumn | FrameDesignType.ConcreteColumn) : 0, TipCAPRAZ ? FrameDesignType.Çapraz : 0, TipGERGI ? FrameDesignType.Rod : 0, TipMAKAS ? FrameDesignType.TrussAll : 0, TipASIK ? FrameDesignType.Aşık : 0);

                    // A non-empty selection overrides the type-based result. Objects in it that
                    // are not Frames are dropped.
                    if (SeciliEleman != null && SeciliEleman.Count > 0)
                    {
                        CiktiFrm = SeciliEleman.Where(x => x is Frame).Cast<Frame>().ToHashSet();
                    }
                    return CiktiFrm;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<int> DugumNo0Indisli()
                {
                    return null;
                }

                /// <summary>
                /// 0=x, 1=y, 2=z
                /// </summary>
                /// <param name="yon"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<double> DugumVals(byte yon)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public HashSet<FrameDesignType> CiktiTipler()
                {
                    return null;
                }
                /// <summary>
                /// NodeDugumYazdir
                /// </summary>
                /// <param name="DugNo_0_index"></param>
                /// <param name="DugumNo"></param>
                /// <param name="DugX"></param>
                /// <param name="DugY"></param>
                /// <param name="DugZ"></param>
                /// <param name="node"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool DugumYazdir(int DugNo_0_index, List<int> DugumNo, List<double> DugX, List<double> DugY, List<double> DugZ, NodeSt node)
                {
                    return true;
                }
                /// <summary>
                /// Cubuk Cikti Kontrol
                /// </summary>
                /// <param name="item"></param>
                /// <param name="CiktiFrm"></param>
                /// <param name="CiktiTipler"></param>
                /// <param name="CiktiTipKisitlamasi"></param>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool CubukYazdir(KeyValuePair<Frame, double> item, HashSet<Frame> CiktiFrm, HashSet<FrameDesignType> CiktiTipler, out bool CiktiTipKisitlamasi)
                {
                    // The out value reports only whether TipKullan is 0; it is set the same way
                    // whatever the result.
                    CiktiTipKisitlamasi = TipKullan == 0;
                    // True only when all three hold: the frame is in CiktiFrm, the type condition
                    // passes, and the load is at least MinLoad. For example, with MinLoad 0.1 a
                    // load of 0.05 gives false. CiktiFrm must not be null, because Contains is
                    // called on it.
                    if (CiktiFrm.Contains(item.Key) && (CiktiTipKisitlamasi || (CiktiTipler.Contains(item.Key.DesingTyper.DesingType) && TipKullan == 1 && TipAtla == true) || TipAtla) && item.Value >= MinLoad)
                        return true;
                    else
                        return false;
                }

                /// <summary>
                /// PlanKesimDuzlem
                /// </summary>
                /// <returns></returns>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Dictionary<Object, Vec2[]> PlanKesimDuzlem()
                {
                    // Keys are the same design type groups CiktiFrame uses, boxed as objects. Each
                    // key gets a two-element Vec2 array whose entries stay at their default until
                    // filled elsewhere.
                    Dictionary<Object, Vec2[]> PlanKesitDuzlem = new Dictionary<object, Vec2[]>();
                    if (TipKIRIS) PlanKesitDuzlem.Add((FrameDesignType.AnaKiriş | FrameDesignType.AraKiriş | FrameDesignType.ConcreteBeam), new Vec2[2]);
                    if (TipKOLON) PlanKesitDuzlem.Add((FrameDesignType.SteelColumn | FrameDesignType.ConcreteColumn), new Vec2[2]);
                    if (TipCAPRAZ) PlanKesitDuzlem.Add(FrameDesignType.Çapraz, new Vec2[2]);
                    if (TipGERGI) PlanKesitDuzlem.Add(FrameDesignType.Rod, new Vec2[2]);
                    if (TipMAKAS) PlanKesitDuzlem.Add(FrameDesignType.TrussAll, new Vec2[2]);
                    if (TipASIK) PlanKesitDuzlem.Add(FrameDesignType.Aşık, new Vec2[2]);
                    return PlanKesitDuzlem;
                }
                #endregion

                /// <summary>
                /// Empty, so every field starts at its type's default: strings, lists and the
                /// selection null, numbers 0 and flags false.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public CiktiSecenekleri()
                {
                }
            }
            #endregion
        }

        #region StructureCarrierSystem (CarrierSystem)

        /// <summary>
        /// Eski TDY
        /// </summary>
        [Flags]
        public enum StructureCarrierTypes
        {
            /// <summary>
            /// Each single system has its own bit, with X on the odd bit and Y on the next one up,
            /// so every Y value is its X value doubled.
            /// </summary>
            None = 0,
            CercX = 1,
            CercY = 2,
            HolX = 4,
            HolY = 8,
            MerkCapX = 16,
            MerkCapY = 32,
            DisMerkX = 64,
            DisMerkY = 128,
            PerdX = 256,
            PerdY = 512,
            /// <summary>
            /// BraceAnyX = MerkCapX | DisMerkX = 16 + 64 = 80, and BraceAnyY = 32 + 128 = 160.
            /// </summary>
            BraceAnyX = 80,
            BraceAnyY = 160,
            /// <summary>
            /// BinaX = CercX | MerkCapX | DisMerkX | PerdX = 1 + 16 + 64 + 256 = 337, and BinaY = 2
            /// + 32 + 128 + 512 = 674.
            /// </summary>
            BinaX = 337,
            BinaY = 674,
            /// <summary>
            /// Frame-plus-one pairs: for example CercMerkCapX = 1 + 16 = 17. Because these are
            /// named, ToString writes such a combination as the single pair name.
            /// </summary>
            CercMerkCapX = 17,
            CercMerkCapY = 34,
            CercDisMerkX = 65,
            CercDisMerkY = 130,
            CercPerdX = 257,
            CercPerdY = 514
        }

        #endregion
    }
}
