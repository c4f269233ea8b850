/*
 * Holds one shared Valuenamer<string> per table row. They are created once, when the class is
 * first used, and cannot be reassigned. Each is built from the field's own name as its first
 * argument and the row's text as its second.
 */
namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Texts of the 2007 earthquake code's table rows (zones, building groups, soil classes,
    /// occupancies) that HazırDegerler labels its values with.
    /// </summary>
    public static class TR_Earthquake
    {
        /// <summary>
        /// Seismic zones 1 to 5: the texts differ from the keys only in their ordinal wording.
        /// </summary>
        public static readonly Valuenamer<string> Derece_I = new Valuenamer<string>("Derece_I", "1. Derece");
        public static readonly Valuenamer<string> Derece_II = new Valuenamer<string>("Derece_II", "2. Derece");
        public static readonly Valuenamer<string> Derece_III = new Valuenamer<string>("Derece_III", "3. Derece");
        public static readonly Valuenamer<string> Derece_IV = new Valuenamer<string>("Derece_IV", "4. Derece");
        public static readonly Valuenamer<string> Derece_V = new Valuenamer<string>("Derece_V", "5. Derece");
        public static readonly Valuenamer<string> GrupI = new Valuenamer<string>("GrupI", "Bina Grubu I");
        public static readonly Valuenamer<string> GrupII = new Valuenamer<string>("GrupII", "Bina Grubu II");
        public static readonly Valuenamer<string> GrupIII = new Valuenamer<string>("GrupIII", "Bina Grubu III");
        public static readonly Valuenamer<string> GrupIV = new Valuenamer<string>("GrupIV", "Bina Grubu IV");
        /// <summary>
        /// For these four the key is not the text: ZAYIF, ZCm, ZCk and ZD carry the texts Z1 to Z4.
        /// </summary>
        public static readonly Valuenamer<string> ZAYIF = new Valuenamer<string>("ZAYIF", "Z1");
        public static readonly Valuenamer<string> ZCm = new Valuenamer<string>("ZCm", "Z2");
        public static readonly Valuenamer<string> ZCk = new Valuenamer<string>("ZCk", "Z3");
        public static readonly Valuenamer<string> ZD = new Valuenamer<string>("ZD", "Z4");
        /// <summary>
        /// Occupancy rows: the key and the text are equal here.
        /// </summary>
        public static readonly Valuenamer<string> Konutlar = new Valuenamer<string>("Konutlar", "Konutlar");
        public static readonly Valuenamer<string> Merdiven_Asansör_Boşlukları = new Valuenamer<string>("Merdiven_Asansör_Boşlukları", "Merdiven ve Asansör Boşlukları");
        /// <summary>
        /// The four roof rows share the text "Çatı", and only their numbered keys tell them apart.
        /// </summary>
        public static readonly Valuenamer<string> Çatı1 = new Valuenamer<string>("Çatı1", "Çatı");
        public static readonly Valuenamer<string> Çatı2 = new Valuenamer<string>("Çatı2", "Çatı, Otopark");
        public static readonly Valuenamer<string> Çatı3 = new Valuenamer<string>("Çatı3", "Çatı, Toplanma Amaçlı");
        public static readonly Valuenamer<string> Çatı4 = new Valuenamer<string>("Çatı4", "Çatı, Diğer");
    }
}
