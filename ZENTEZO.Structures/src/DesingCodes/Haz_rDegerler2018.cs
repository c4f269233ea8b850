/*
 * Holds fixed lookup tables for the 2018 code, such as soil bed coefficients, bearing stresses,
 * zone, importance and behaviour factors, spectrum periods and live-load factors, each a float
 * paired with a label of soil class or category. The tables are settable static properties filled
 * by initializers. The one table without an initializer, Rkatsayıları, is built in the static
 * constructor. It walks every Ea2018BuildType value, gives each a group label and a second label,
 * and a display text carrying the R and D values that
 * TsEarthquakeInfo2018.CalculateValuesFromBuildingType returns for that type.
 */
using ZENTEZO.Structures.DesingCodes.Ts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Hazır değerler
    /// </summary>
    public static class HazırDegerler2018
    {
        /// <summary>
        /// Zemin oturma katsayısı, ks (kN/m³)
        /// TBDY 2018 (06.12/03) - s.403
        /// </summary>
        public static Valuenamer<float>[] YatakKatsayıları { get; set; } =
        {
            new Valuenamer<float>(10e3f, "GC,SW"),
            new Valuenamer<float>(20e3f, "GP,GW"),
            new Valuenamer<float>(15e3f, "GM,SC,SM"),
            new Valuenamer<float>(15e3f, "SP,SW"),
            new Valuenamer<float>(30e3f, "ML,MI,CL,CI,CH"),
            new Valuenamer<float>(70e3f, "CH,CI"),
            new Valuenamer<float>(100e3f, "OL,OI,OH"),
            new Valuenamer<float>(1e6f, "rock"),
            
        };

        /// <summary>
        /// Zemin Taşıma Gücünün  EA2018 (TBDY 2018) 16.6.2.2 e göre Hesaplanması
        /// TBDY 2018 sayfa 93
        /// </summary>
        public static Valuenamer<float>[] ZeminTaşımaGücüGerilmeleri { get; set; } =
        {
            new Valuenamer<float>(210, "GC,SW"),
            new Valuenamer<float>(420, "GP,GW"),
            new Valuenamer<float>(280, "GM,SC,SM"),
            new Valuenamer<float>(210, "SP,SW"),
            new Valuenamer<float>(280, "ML,MI,CL,CI,CH"),
            new Valuenamer<float>(420, "CH,CI"),
            new Valuenamer<float>(700, "OL,OI,OH"),
            new Valuenamer<float>(2800, "rock"),
        };

        /// <summary>
        /// EA2018: Etkin Yer İvmesi Katsayısı (PGA)
        /// </summary>
        public static Valuenamer<float>[] DepremBölgeKatsayısı { get; set; } =
        {
            new Valuenamer<float>(0.4f,"1.Derece"),
            new Valuenamer<float>(0.3f,"2.Derece"),
            new Valuenamer<float>(0.2f,"3.Derece"),
            new Valuenamer<float>(0.1f,"4.Derece"),
            new Valuenamer<float>(0f,"5.Derece"),
        };

        /// <summary>
        /// EA2018: Yapı Önem Katsayıları
        /// </summary>
        public static Valuenamer<float>[] DepremYapıÖnemkatsayısı { get; set; } =
        {
            new Valuenamer<float>(1.5f,"Çok Önemli"),
            new Valuenamer<float>(1.2f,"Önemli"),
            new Valuenamer<float>(1f,"Normal"),
        };

        /// <summary>
        /// EA2018: (Deprem) Yapı Davranış Katsayıları - Göreli Kat Ötelemeleri
        /// </summary>
        public static Valuenamer<float>[] DepremYapıDavranışıKatsayısı { get; set; } =
        {
            new Valuenamer<float>(8,"Beton"),
            new Valuenamer<float>(7,"Çelik"),
            new Valuenamer<float>(6,"Ahşap"),
            new Valuenamer<float>(4,"Prefabrik"),
        };

        /// <summary>
        /// EA2018: Spektrum Katsayısı
        /// Zemin Sınıflarına Göre Spektrum Karakteristik Peryodu (TA)
        /// </summary>
        public static Valuenamer<float>[] SpektrumKarekteristikPeryoduTa { get; set; } =
        {
            new Valuenamer<float>(0.1f,"Z1"),
            new Valuenamer<float>(0.15f,"Z2"),
            new Valuenamer<float>(0.15f,"Z3"),
            new Valuenamer<float>(0.2f,"Z4"),
        };

        /// <summary>
        /// EA2018: Spektrum Katsayısı
        /// Zemin Sınıflarına Göre Spektrum Karakteristik Peryodu (TB)
        /// </summary>
        public static Valuenamer<float>[] SpektrumKarekteristikPeryoduTb { get; set; } =
        {
            new Valuenamer<float>(0.3f,"Z1"),
            new Valuenamer<float>(0.4f,"Z2"),
            new Valuenamer<float>(0.6f,"Z3"),
            new Valuenamer<float>(0.9f,"Z4"),
        };

        /// <summary>
        /// Has no initializer and stays null until the static constructor assigns the finished
        /// array, which happens before any outside code can read it.
        /// </summary>
        public static Valuenamer<Ea2018BuildType>[] Rkatsayıları { get; set; }

        /// <summary>
        /// Hareketli Yükün Deprem Hesabına Katılımı (n)
        /// TBDY 2018 - 15.7.2(e): (s329)
        /// </summary>
        public static Valuenamer<float>[] HareketliYükKatılımKatsayısı { get; set; } =
        {
            new Valuenamer<float>(0.8f,"Depoların yüksekliğinin en az %25'i"),
            new Valuenamer<float>(0.6f,"Garajlar ve ticari amaçlı kullanılan depolar"),
            new Valuenamer<float>(0.3f,"Kar yükü dışındaki tüm katlardaki tüm binalar"),
        };

        /// <summary>
        /// Deprem Yüklerinin Azaltılmasında Hareketli Yüklerin Etkili Olduğu Durumlardaki Kullanılan Azaltım Katsayıları
        /// TBDY 2018 - 6.3.4(5) (s64)
        /// </summary>
        public static Valuenamer<float>[] HareketliYükAzaltımKatsayısı { get; set; } =
        {
            new Valuenamer<float>(0,"Otopark. "),
            new Valuenamer<float>(0.5f,"Toplanma amaçlı hareketli yükler. "),
            new Valuenamer<float>(1,"Diğer hareketli yükler. Kütüphane, Arşiv, Depo ve Garaj zemininin altındaki katı dahil."),
        };

        /// <summary>
        /// 17.2.3. Eşdeğer Deprem Yükü Yöntemi
        /// Denklem 17.12 TBDY 2018
        /// </summary>
        public static Valuenamer<float>[] EşdeğerDepremYüküKatsayısı_Beta { get; set; } =
        {
            new Valuenamer<float>(0.8f, "Bodrum ile Yüksek binalar"),
            new Valuenamer<float>(0.9f, "Bodrumsuz ve Alçak Binalar"),
        };


        /// <summary>
        /// Runs once, after the field initializers above. It turns each building type into an entry
        /// whose labels and display text are derived from the enum name and the code's R and D
        /// values.
        /// </summary>
        static HazırDegerler2018() 
        {
            // A value of the enum is taken only to reach its type for the enum listing below.
            var ts = Ea2018BuildType.Tanımsız;
            // The enum's values come back ordered by their underlying numbers, so the entries of
            // Rkatsayıları follow that numeric order, with Tanımsız included.
            var values = ts.GetType().GetEnumValues().OfType<Ea2018BuildType>().ToArray();
            // Collects one entry per enum value before it is frozen into an array.
            var liste = new List<Valuenamer<Ea2018BuildType>>();

            foreach (var deger in values) {
                // Starts each entry with the enum value and an empty name; the labels and display
                // text are set below.
                var item = new Valuenamer<Ea2018BuildType>(deger, "");

                // The group label is chosen by testing whether the enum name begins with the
                // decimal text of the integer value of DTS, BP or MATFEMALAN. If none matches,
                // GroupName keeps whatever the Valuenamer constructor gave it.
                if (deger == Ea2018BuildType.Tanımsız)
                    item.GroupName = "----";
                else if (deger.ToString().StartsWith(((int)Ea2018BuildType.DTS).ToString())) item.GroupName = "DTS";
                else if (deger.ToString().StartsWith(((int)Ea2018BuildType.BP).ToString())) item.GroupName = "BP";
                else if (deger.ToString().StartsWith(((int)Ea2018BuildType.MATFEMALAN).ToString())) item.GroupName = "MATFEMALAN";

                // The second label is chosen from the second character of the enum name after the
                // Tanımsız and DTS cases. A name of only one character that reaches these checks
                // would make index 1 throw IndexOutOfRangeException inside the static constructor.
                if (deger == Ea2018BuildType.Tanımsız)
                    item.GroupName2 = "-";
                else if (deger.ToString().StartsWith(((int)Ea2018BuildType.DTS).ToString()))
                    item.GroupName2 = "Disp Tüm Sistem";
                else if (deger.ToString()[1] == '1')
                    item.GroupName2 = "Moment Çerçeve (Süneklik Düzeyi Yüksek)";
                else if (deger.ToString()[1] == '2')
                    item.GroupName2 = "Perde veya Perdeli Sistem (Süneklik Düzeyi Normal)";
                else if (deger.ToString()[1] == '3')
                    item.GroupName2 = "Disp Tüm Sistem";

                //Calculate for EA2018
                TsEarthquakeInfo2018.CalculateValuesFromBuildingType(deger, out float? R, out float? D);


                // When R exists, the text is "name,R=value,Do=value". For example, R = 8 and D = 3
                // give "...,R=8,Do=3". If R exists but D is null, the interpolation prints nothing
                // after "Do=". Without R, the text says the type is not in the R table.
                if (R.HasValue)
                    item.showname = $"{deger},R={R},Do={D}";
                else
                    item.showname = $"{deger},(R tablon da tanımlı değil)";

                // Every enum value is added, including the ones that have no R value, so the array
                // covers the whole enum.
                liste.Add(item);
            }

            // Replaces the null property with the completed array, in enum order.
            Rkatsayıları = liste.ToArray();
        }
    }
}
