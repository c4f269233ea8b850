/*
 * Stores the settings a structural design run reads, as plain values: modal analysis limits and
 * solver choice, default steel and weld materials, temperature differences, wind and
 * construction-stage factors, formwork dimensions with material values for three material groups,
 * section choices for beams, columns and slabs, and two lists of props. Each property only reads
 * or writes its own private backing field, with no validation, range check or change notification,
 * so any value, including a negative number or null, is kept exactly as given. The constructor
 * assigns nothing, so every number starts at 0, every reference at null and both public lists stay
 * null until a caller fills them.
 */
using CoreApi.AutoSaving;
using CoreApi.History;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime;
using SectionDesigner;
using ZENTEZO.Structures.StructureGroups.FormWorks;

namespace ZENTEZO.Structures.DesingCodes
{
    public partial class DesingCodeTS : AutoSavable
    {
       


       



        /// <summary>
        /// Backing field for the minimum mass participation ratio. Nothing limits it, so a value
        /// above 1 or below 0 is stored unchanged, and it stays 0 until something assigns it.
        /// </summary>
        private double minumumkütlekatılımoranı;

        /// <summary>
        /// Kütle katılım oranı x ve y eksenleri için toplanarak bakılır
        /// </summary>
        public double MinumumKütleKatılımOranı
        {
            get { return this.minumumkütlekatılımoranı; }
            set
            { this.minumumkütlekatılımoranı = value; }
        }

        /// <summary>
        /// Backing field for the vertical participation ratio. It is kept separate from the field
        /// above, so setting one never changes the other.
        /// </summary>
        private double minumumkütlekatılımoranı_düşey;

        /// <summary>
        /// Kütle katılım oranı x ve y eksenleri için toplanarak bakılır
        /// </summary>
        public double MinumumKütleKatılımOranı_düşey
        {
            get { return this.minumumkütlekatılımoranı_düşey; }
            set
            { this.minumumkütlekatılımoranı_düşey = value; }
        }
        /// <summary>
        /// Upper bound on the number of modes. It is an int with no lower limit, so 0 or a negative
        /// count is accepted as is.
        /// </summary>
        private int maximummodecount;

        public int MaximumModeCount
        {
            get { return this.maximummodecount; }
            set { this.maximummodecount = value; }
        }

        /// <summary>
        /// Holds the default steel material. It is null until assigned, so code that reads
        /// DefaultSteelMaterial must handle null.
        /// </summary>
        private FrameSteelMaterial defaultsteelmaterial;

        /// <summary>
        /// Yaygın olarak kullanılan çelik malzeme modeli
        /// </summary>
        public FrameSteelMaterial DefaultSteelMaterial
        {
            get { return this.defaultsteelmaterial; }
            set { this.defaultsteelmaterial = value; }
        }

        /// <summary>
        /// Holds the default weld material. It is null until assigned, just like the steel material
        /// above.
        /// </summary>
        private WeldMaterial defaultweldmaterial;

        /// <summary>
        /// Yaygın olarak kullanılan birleşim elemanların malzeme modeli
        /// </summary>
        public WeldMaterial DefaultWeldmaterial
        {
            get { return this.defaultweldmaterial; }
            set { this.defaultweldmaterial = value; }
        }

        /// <summary>
        /// Holds the modal solver choice. As an enum field that is never assigned here, it starts
        /// as the ModalSolver member whose value is 0.
        /// </summary>
        private ModalSolver modalmethod;

        public ModalSolver ModalMethod
        {
            get { return this.modalmethod; }
            set { this.modalmethod = value; }
        }

        private float deltatpos;

        /// <summary>
        /// Artan sıcaklık farkı
        /// </summary>
        public float DeltaTPos
        {
            get { return this.deltatpos; }
            set { this.deltatpos = value; }
        }

        /// <summary>
        /// DeltaTNeg reads and writes this field, deltatnege, under that exact name.
        /// </summary>
        private float deltatnege;

        /// <summary>
        /// Azalan sıcaklık farkı
        /// </summary>
        public float DeltaTNeg
        {
            get { return this.deltatnege; }
            set { this.deltatnege = value; }
        }

        private float pkar;

        public float Pkar
        {
            get { return this.pkar; }
            set { this.pkar = value; }
        }

        private float prüzgar1;

        public float Prüzgar1
        {
            get { return this.prüzgar1; }
            set { this.prüzgar1 = value; }
        }

        private float prüzgar2;

        public float Prüzgar2
        {
            get { return this.prüzgar2; }
            set { this.prüzgar2 = value; }
        }

        private float prüzgar3;

        public float Prüzgar3
        {
            get { return this.prüzgar3; }
            set { this.prüzgar3 = value; }
        }

        private float prüzgar4;

        public float Prüzgar4
        {
            get { return this.prüzgar4; }
            set { this.prüzgar4 = value; }
        }

        private float hrüzgar1;

        public float Hrüzgar1
        {
            get { return this.hrüzgar1; }
            set { this.hrüzgar1 = value; }
        }

        private float hrüzgar2;

        public float Hrüzgar2
        {
            get { return this.hrüzgar2; }
            set { this.hrüzgar2 = value; }
        }

        private float hrüzgar3;

        public float Hrüzgar3
        {
            get { return this.hrüzgar3; }
            set { this.hrüzgar3 = value; }
        }

        private float insaatasamacarpan;

        public float InsaatAsamaCarpan
        {
            get { return this.insaatasamacarpan; }
            set { this.insaatasamacarpan = value; }
        }

        private int inssatasamakatsayısı;

        public int InssatAsamaKatSayısı
        {
            get { return this.inssatasamakatsayısı; }
            set { this.inssatasamakatsayısı = value; }
        }

        /// <summary>
        /// Kalıp_R, Kalıp_T and Nd_Masa are floats, while the material values that follow are
        /// doubles, so mixing them in arithmetic widens the floats to double.
        /// </summary>
        private float kalıp_r;

        /// <summary>
        /// Pürdöz tabakası kalınai 
        /// </summary>
        public float Kalıp_R
        {
            get { return this.kalıp_r; }
            set { this.kalıp_r = value; }
        }

        private float kalıp_t;

        /// <summary>
        /// Pürdöz tabakası kalınai 
        /// </summary>
        public float Kalıp_T
        {
            get { return this.kalıp_t; }
            set { this.kalıp_t = value; }
        }

        private float nd_masa;

        /// <summary>
        /// Dikme ve yük dağıtma elamnı arasındaki mesafe 
        /// </summary>
        public float Nd_Masa
        {
            get { return this.nd_masa; }
            set { this.nd_masa = value; }
        }

        /// <summary>
        /// Timber, Kaplama and Çelik each store three separate values: fel, fkl and El. The class
        /// ties none of them together, so changing one never updates the others.
        /// </summary>
        private double ahşap_fel;

        public double Ahşap_fel
        {
            get { return this.ahşap_fel; }
            set { this.ahşap_fel = value; }
        }

        private double ahşap_fkl;

        public double Ahşap_fkl
        {
            get { return this.ahşap_fkl; }
            set { this.ahşap_fkl = value; }
        }

        private double ahşap_el;

        public double Ahşap_El
        {
            get { return this.ahşap_el; }
            set { this.ahşap_el = value; }
        }

        private double kaplama_fel;
        public double Kaplama_fel
        {
            get { return this.kaplama_fel; }
            set { this.kaplama_fel = value; }
        }

        private double kaplama_fkl;

        public double Kaplama_fkl
        {
            get { return this.kaplama_fkl; }
            set { this.kaplama_fkl = value; }
        }

        private double kaplama_el;

        public double Kaplama_El
        {
            get { return this.kaplama_el; }
            set { this.kaplama_el = value; }
        }

        private double çelik_el;

        public double Çelik_El 
        {
            get { return this.çelik_el; }
            set { this.çelik_el = value; }
        }

        private double çelik_fel;

        public double Çelik_fel
        {
            get { return this.çelik_fel; }
            set { this.çelik_fel = value; }
        }

        private double çelik_fkl;

        public double Çelik_fkl 
        {
            get { return this.çelik_fkl; }
            set { this.çelik_fkl = value; }
        }

        /// <summary>
        /// RodÇapı is stored as a double with no unit conversion and no check, so a negative value
        /// is accepted.
        /// </summary>
        private double rodçapı;

        public double RodÇapı
        {
            get { return this.rodçapı; }
            set { this.rodçapı = value; }
        }

        /// <summary>
        /// KaplamaThickness is a float, even though the Kaplama material values above are doubles.
        /// </summary>
        private float kaplamathickness;

        
        public float KaplamaThickness
        {
            get { return this.kaplamathickness; }
            set { this.kaplamathickness = value; }
        }




        /// <summary>
        /// These auto-properties hold the chosen sections. Beams have primary and secondary entries
        /// plus _üst variants, while columns and slabs have only primary and secondary. All of them
        /// are null until set.
        /// </summary>
        public GeometricSection Kiriş_KesitBirincil { get; set; }
        public GeometricSection Kiriş_Kesitİkincil { get; set; }
        public GeometricSection Kiriş_KesitBirincil_üst { get; set; }
        public GeometricSection Kiriş_Kesitİkincil_üst { get; set; }
        public GeometricSection Kolon_KesitBirincil { get; set; }
        public GeometricSection Kolon_Kesitİkincil { get; set; }
        public GeometricSection Döşeme_KesitBirincil { get; set; }
        public GeometricSection Döşeme_Kesitİkincil { get; set; }

        #region hassas kısım
        /// <summary>
        /// The body is empty, so no defaults are applied here, and an instance built this way has
        /// zeros and nulls everywhere.
        /// </summary>
        public DesingCodeTS()
        {

        }
        /// <summary>
        /// Private and empty, so calling it changes no state.
        /// </summary>
        private void Initialize()
        {

        }
        /// <summary>
        /// Returns 0 for every StructureType and never reads its argument. Any result multiplied by
        /// this factor is therefore 0, for example 8 × 0 = 0.
        /// </summary>
        private float GetStructureTypeFactor(StructureType structureType)
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// These are public fields, not properties, so callers can swap in a whole new list. Both
        /// lists start null and are independent of each other.
        /// </summary>
        public List<KalıpDikme> DikmeDayanımlar;

        public List<KalıpDikme> DikmeDayanımlar_Kiriş;

        /// <summary>
        /// Backing field for KolonİkincilKesit_MalzemeTip. Like the other fields, it takes whatever
        /// value is set without any check.
        /// </summary>
        private KalıpKesitMalzeme kolonikincilkesit_malzemetip;

        public KalıpKesitMalzeme KolonİkincilKesit_MalzemeTip
        {
            get { return this.kolonikincilkesit_malzemetip; }
            set { this.kolonikincilkesit_malzemetip = value; }
        }
    }
}
