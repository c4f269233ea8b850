/*
 * Holds preset tables of float values, each paired with a label text, that design code screens can
 * list and pick from; the labels come from string literals or from the Info of TR_Earthquake
 * members. Every table is a static array behind a settable property, so one instance is shared by
 * all users: replacing the array or changing an element's Value affects every later reader. The
 * two soil tables use the same eight labels in the same order, so one index picks matching entries
 * in both.
 */
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// bu sınıf tasarım kodları için özelleştirilebilir nesneler oluştuurr
    /// </summary>
    public static class HazırDegerler
    {






        // zemin özellikleri ------ static;

        public static Valuenamer<float>[] YatakKatsayıları { get; set; } = new Valuenamer<float>[]{
        new Valuenamer<float>( 10000f,  "13Yüzülme-3Yüzülme -Balık Tarla Alman Zeminleri"),
        new Valuenamer<float>( 20000f,  "Kum , Çakıl veya Killi Kum , Çakıl , Üstte Aralıklarla Kum"),
        new Valuenamer<float>( 15000f,  "Dere Yatakları ve Zeminleri"),
        new Valuenamer<float>( 15000f,  "Anızlı ve Dolgu Zeminler"),
        
        
       
        new Valuenamer<float>( 30000f,  "2Yüzülme-3Yüzülme Jeolojin Anayasaları"),
        new Valuenamer<float>( 70000f,  "Yamaç Molozları ve Serpantinler"),
        new Valuenamer<float>( 100000f,  "3Yüzülme-Volkanik Tüf ve Kayalar"),
        new Valuenamer<float>( 1000000f,  "3Yüzülme-Kumtaşı"),
        


       };

      
       // zemin taşıma gücü   kn/m2
        public static Valuenamer<float>[] ZeminEmniyetGerilmeleri { get; set; } = new Valuenamer<float>[]{
        new Valuenamer<float>( 150f,  "13Yüzülme-3Yüzülme -Balık Tarla Alman Zeminleri"),
        new Valuenamer<float>( 300f,  "Kum , Çakıl veya Killi Kum , Çakıl , Üstte Aralıklarla Kum"),
        new Valuenamer<float>( 200f,  "Dere Yatakları ve Zeminleri"),
        new Valuenamer<float>( 150f,  "Anızlı ve Dolgu Zeminler"),
        
        
       
        new Valuenamer<float>( 200f,  "2Yüzülme-3Yüzülme Jeolojin Anayasaları"),
        new Valuenamer<float>( 300f,  "Yamaç Molozları ve Serpantinler"),
        new Valuenamer<float>( 500f,  "3Yüzülme-Volkanik Tüf ve Kayalar"),
        new Valuenamer<float>( 2000f,  "3Yüzülme-Kumtaşı"),
        


       };









        /// <summary>
        /// Five entries from 0.4 down to 0 in steps of 0.1; the TR_Earthquake labels are read once,
        /// when the class is first used.
        /// </summary>
        public static Valuenamer<float>[] DepremBölgeKatsayısı { get; set; } = new Valuenamer<float>[]{ 
                       
        new Valuenamer<float>( 0.4f, TR_Earthquake.Derece_I.Info),
        new Valuenamer<float>( 0.3f, TR_Earthquake.Derece_II.Info),
        new Valuenamer<float>( 0.2f, TR_Earthquake.Derece_III.Info),
        new Valuenamer<float>( 0.1f, TR_Earthquake.Derece_IV.Info),
        new Valuenamer<float>( 0f, TR_Earthquake.Derece_V.Info),
        };



        /// <summary>
        /// The values are not in rising order (1, 1.5, 1.4, 1.2), so the largest, 1.5, is the
        /// second entry rather than the last.
        /// </summary>
        public static Valuenamer<float>[] DepremYapıÖnemkatsayısı { get; set; } = new Valuenamer<float>[]{


        new Valuenamer<float>( 1f, TR_Earthquake.GrupI.Info),
        new Valuenamer<float>( 1.5f, TR_Earthquake.GrupII.Info),
        new Valuenamer<float>( 1.4f, TR_Earthquake.GrupIII.Info),
        new Valuenamer<float>( 1.2f, TR_Earthquake.GrupIV.Info),
        };

        /// <summary>
        /// Labels here are plain literals rather than TR_Earthquake texts, and the values fall from
        /// 8 to 4.
        /// </summary>
        public static Valuenamer<float>[] DepremYapıDavranışıKatsayısı { get; set; } = new Valuenamer<float>[]
        {
        new Valuenamer<float>( 8f, "Çelik Moment Çerçeveler"),
        new Valuenamer<float>( 7f, "Merkezi Çaprazlı Çelik Çerçeveler"),
        new Valuenamer<float>( 6f, "Kafes Merkezi Çaprazlı Çelik Çerçeveler"),
        new Valuenamer<float>( 4f, "Ters Sarkaç Düzenli Karışık Çaprazlı"),
        };





        /// <summary>
        /// Entries at index 1 and 2 share 0.15, so a value alone cannot tell which label was
        /// chosen.
        /// </summary>
        public static Valuenamer<float>[] SpektrumKarekteristikPeryoduTa { get; set; } = new Valuenamer<float>[]
        {

        new Valuenamer<float>( 0.1f, TR_Earthquake.ZAYIF.Info),
        new Valuenamer<float>( 0.15f, TR_Earthquake.ZCm.Info),
        new Valuenamer<float>( 0.15f, TR_Earthquake.ZCk.Info),
        new Valuenamer<float>( 0.2f, TR_Earthquake.ZD.Info),

        };



     
        /// <summary>
        /// Uses the same four labels in the same order as the table above, so index 1 gives 0.15
        /// there and 0.4 here.
        /// </summary>
        public static Valuenamer<float>[] SpektrumKarekteristikPeryoduTb { get; set; } = new Valuenamer<float>[]
        {

        new Valuenamer<float>( 0.3f, TR_Earthquake.ZAYIF.Info),
        new Valuenamer<float>( 0.4f, TR_Earthquake.ZCm.Info),
        new Valuenamer<float>( 0.6f, TR_Earthquake.ZCk.Info),
        new Valuenamer<float>( 0.9f, TR_Earthquake.ZD.Info),

        };



        /// <summary>
        /// Three entries falling from 0.8 to 0.3; its labels differ from the table below, so the
        /// two are not paired by index.
        /// </summary>
        public static Valuenamer<float>[] HareketliYükKatılımKatsayısı { get; set; } = new Valuenamer<float>[]
        {
        new Valuenamer<float>( 0.8f, TR_Earthquake.Konutlar.Info),
        new Valuenamer<float>( 0.6f, TR_Earthquake.Merdiven_Asansör_Boşlukları.Info),
        new Valuenamer<float>( 0.3f, TR_Earthquake.Çatı1.Info),

        };


        /// <summary>
        /// Values rise 0, 0.5, 1, the reverse order of the table above.
        /// </summary>
        public static Valuenamer<float>[] HareketliYükAzaltımKatsayısı { get; set; } = new Valuenamer<float>[]
        {
        new Valuenamer<float>( 0f, TR_Earthquake.Çatı2.Info),
        new Valuenamer<float>( 0.5f, TR_Earthquake.Çatı3.Info),
        new Valuenamer<float>( 1f, TR_Earthquake.Çatı4.Info),

        };


        /// <summary>
        /// Just two entries, 0.8 at index 0 and 0.9 at index 1, each with a literal label.
        /// </summary>
        public static Valuenamer<float>[] EşdeğerDepremYüküKatsayısı_Beta { get; set; } = new Valuenamer<float>[]
        {
        new Valuenamer<float>( 0.8f,  "1.Mod/RtOr"), // beta için
        new Valuenamer<float>( 0.9f,  "2.Mod/RtMr"), // beta için    
        };















      
    }




}
