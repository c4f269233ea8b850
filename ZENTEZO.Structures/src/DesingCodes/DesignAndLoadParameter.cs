/*
 * Stores design and load settings for a structure as mutable values: mode-count and ratio limits
 * with a ModalSolver, default FrameSteelMaterial and WeldMaterial, snow and wind choices, BulonMin
 * factors, Kalıp-related numbers and sections, and two lists of KalıpDikme. Each member is a plain
 * get and set over its own field, an auto-property or a public field, with no validation, events
 * or derived values, so a reader gets exactly what the last caller assigned. No member depends on
 * another, so settings can be assigned in any order.
 */
using System.Collections.Generic;
using CoreApi.AutoSaving;
using FeMesher;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.FormWorks;

namespace ZENTEZO.Structures.DesingCodes
{

    public partial class DesignAndLoadParameter:AutoSavable
    {

        /// <summary>
        /// Backing field for MinumumKütleKatılımOranı; the setter stores any double, so negative
        /// values or values above one are kept as given.
        /// </summary>
        private double minumumkütlekatılımoranı;
       
        public double MinumumKütleKatılımOranı
        {
            get => minumumkütlekatılımoranı;set => minumumkütlekatılımoranı=value;
        }
        /// <summary>
        /// Kept separately from minumumkütlekatılımoranı; assigning one of the two properties never
        /// changes the other.
        /// </summary>
        private double minumumkütlekatılımoranı_düşey;

        public double MinumumKütleKatılımOranı_düşey
        {
            get => minumumkütlekatılımoranı_düşey;set => minumumkütlekatılımoranı_düşey=value;
        }
        private int maximummodecount;

        /// <summary>
        /// Stored as given with no lower bound, so a zero or negative count reaches any reader
        /// unchanged.
        /// </summary>
        public int MaximumModeCount
        {
            get => maximummodecount;
            set => maximummodecount = value;
        }
        private FrameSteelMaterial defaultsteelmaterial;

        public FrameSteelMaterial DefaultSteelMaterial
        {
            get =>defaultsteelmaterial;
            set=>defaultsteelmaterial = value;
        }
        private WeldMaterial defaultweldmaterial;

        public WeldMaterial DefaultWeldmaterial
        {
            get => defaultweldmaterial;
            set => defaultweldmaterial = value;
        }
        /// <summary>
        /// Holds whatever ModalSolver the caller assigns; no default is created here, so it keeps
        /// its type's default until set.
        /// </summary>
        private ModalSolver modalmethod;

        public ModalSolver ModalMethod
        {
            get => modalmethod;
            set => modalmethod = value;
        }
        private bool issolveautobuckling;

        public bool IsSolveAutoBuckling
        {
            get => issolveautobuckling;
            set => issolveautobuckling = value;
        }



        /// <summary>
        /// DeltaTPos and DeltaTNeg are independent floats, and neither setter checks the sign, so a
        /// negative DeltaTPos or a positive DeltaTNeg is accepted.
        /// </summary>
        private float deltapos;

        public float DeltaTPos
        {
            get => deltapos;
            set => deltapos = value;
        }
        private float deltatnege;

        public float DeltaTNeg
        {
            get => deltatnege;
            set => deltatnege = value;
        }
        /// <summary>
        /// Both BulonMin factors are floats with no range check; zero or negative factors are
        /// stored as given.
        /// </summary>
        private float bulonminaramesafefactor;

        public float BulonMinAraMesafeFactor
        {
            get => bulonminaramesafefactor;
            set => bulonminaramesafefactor = value;
        }
        private float bulonminkenarmesafefactor;

        public float BulonMinKenarMesafeFactor
        {
            get => bulonminkenarmesafefactor;
            set => bulonminkenarmesafefactor = value;
        }
        /// <summary>
        /// Stores the assigned AutomaticSnowLoad as is; the IsApplySnowDrift and IsApplyHalfSnow
        /// flags below are separate fields, and setting them does not touch this object.
        /// </summary>
        private AutomaticSnowLoad autosnowload;

        public AutomaticSnowLoad AutoSnowLoad
        {
            get => autosnowload;
            set => autosnowload = value;
        }
        private bool isapplysnowdrift;

        public bool IsApplySnowDrift
        {
            get => isapplysnowdrift;
            set => isapplysnowdrift = value;
        }
        private bool isapplyhalfsnow;

        public bool IsApplyHalfSnow
        {
            get => isapplyhalfsnow;
            set => isapplyhalfsnow = value;
        }
        /// <summary>
        /// Prüzgar1 to Prüzgar4 map one to one onto prüz1 to prüz4 with matching numbers.
        /// </summary>
        private float prüz1;

        public float Prüzgar1
        {
            get => prüz1;
            set => prüz1 = value;
        }
        private float prüz2;

        public float Prüzgar2
        {
            get => prüz2;
            set => prüz2 = value;
        }
        private float prüz3;

        public float Prüzgar3
        {
            get => prüz3;set => prüz3=value;
        }
        private float prüz4;

        public float Prüzgar4
        {
            get => prüz4;
            set => prüz4 = value;
        }
        /// <summary>
        /// The Hrüzgar properties count from 0 while their fields count from 1: Hrüzgar0 uses
        /// hrüz1, Hrüzgar1 uses hrüz2, up to Hrüzgar3 using hrüz4, so the field number is always
        /// the property number plus one.
        /// </summary>
        private float hrüz1;

        public float Hrüzgar0
        {
            get => hrüz1;
            set => hrüz1 = value;
        }
        private float hrüz2;

        public float Hrüzgar1
        {
            get => hrüz2;
            set => hrüz2 = value;
        }
        private float hrüz3;

        public float Hrüzgar2
        {
            get => hrüz3;
            set => hrüz3 = value;
        }
        private float hrüz4;

        public float Hrüzgar3
        {
            get => hrüz4;
            set => hrüz4 = value;
        }





        public void AssingAutoLoads(Structure yapı)
        {
        }
        /// <summary>
        /// An int stored as given; InsaatAsamaCarpan beside it is a separate float with no link
        /// between the two.
        /// </summary>
        private int inssatasamakatsayısı;

        public int InssatAsamaKatSayısı
        {
            get => inssatasamakatsayısı;
            set => inssatasamakatsayısı = value;
        }
        private float insaatasamacarpan;

        public float InsaatAsamaCarpan
        {
            get => insaatasamacarpan;
            set => insaatasamacarpan = value;
        }
        /// <summary>
        /// Kalıp_R, Kalıp_T and Nd_Masa are plain floats with no checks.
        /// </summary>
        private float kalıp_r;

        public float Kalıp_R
        {
            get => kalıp_r;
            set => kalıp_r = value;
        }
        private float kalıp_t;

        public float Kalıp_T
        {
            get => kalıp_t;
            set => kalıp_t = value;
        }
        private float nd_masa;

        public float Nd_Masa
        {
            get => nd_masa;
            set => nd_masa = value;
        }

        /// <summary>
        /// The Ahşap, Kaplama and Çelik groups each hold three doubles with the suffixes fel, fkl
        /// and El; no member fills one group from another, so each value must be set on its own.
        /// </summary>
        private double ahşap_fel;

        public double Ahşap_fel
        {
            get => ahşap_fel;
            set => ahşap_fel = value;
        }
        private double ahşap_fkl;

        public double Ahşap_fkl
        {
            get => ahşap_fkl;
            set => ahşap_fkl = value;
        }
        private double ahşap_el;

        public double Ahşap_El
        {
            get => ahşap_el;
            set => ahşap_el = value;
        }
        private double kaplama_fel;

        public double Kaplama_fel
        {
            get => kaplama_fel;
            set => kaplama_fel = value;
        }
        private double kaplama_fkl;

        public double Kaplama_fkl
        {
            get => kaplama_fkl;
            set => kaplama_fkl = value;
        }
        private double kaplama_el;

        public double Kaplama_El
        {
            get => kaplama_el;
            set => kaplama_el = value;
        }
        private double çelik_el;

        public double Çelik_El
        {
            get => çelik_el;
            set => çelik_el = value;
        }
        private double çelik_fel;

        public double Çelik_fel
        {
            get => çelik_fel;
            set => çelik_fel = value;
        }
        private double çelik_fkl;

        public double Çelik_fkl
        {
            get => çelik_fkl;
            set => çelik_fkl = value;
        }

        private double rodçapı;

        public double RodÇapı
        {
            get => rodçapı;
            set => rodçapı = value;
        }
        /// <summary>
        /// KaplamaThickness is a float while the other Kaplama values are doubles, so arithmetic
        /// that mixes them is carried out in double.
        /// </summary>
        private float kaplamathickness;

        public float KaplamaThickness
        {
            get => kaplamathickness;
            set => kaplamathickness = value;
        }





        /// <summary>
        /// Eight auto-properties of SectionDesigner.GeometricSection, paired as Birincil and
        /// İkincil under the Kiriş, Kolon and Döşeme prefixes, with a second Kiriş pair carrying
        /// the _üst suffix; each is set independently.
        /// </summary>
        public SectionDesigner.GeometricSection Kiriş_KesitBirincil { get; set; }

        public SectionDesigner.GeometricSection Kiriş_Kesitİkincil { get; set; }

        public SectionDesigner.GeometricSection Kiriş_KesitBirincil_üst { get; set; }

        public SectionDesigner.GeometricSection Kiriş_Kesitİkincil_üst { get; set; }

        public SectionDesigner.GeometricSection Kolon_KesitBirincil { get; set; }

        public SectionDesigner.GeometricSection Kolon_Kesitİkincil { get; set; }

        public SectionDesigner.GeometricSection Döşeme_KesitBirincil { get; set; }

        public SectionDesigner.GeometricSection Döşeme_Kesitİkincil { get; set; }

        /// <summary>
        /// SnowLoadType and WindLoadType are separate selections; setting one does not change
        /// AutoSnowLoad or any other member.
        /// </summary>
        private AutoSnowLoadType snowloadtype;

        public AutoSnowLoadType SnowLoadType
        {
            get => snowloadtype;
            set => snowloadtype = value;
        }

        private AutoWindLoadType windloadtype;

        public AutoWindLoadType WindLoadType
        {
            get => windloadtype;
            set => windloadtype = value;
        }

        /// <summary>
        /// Public fields rather than properties, so a caller can replace the whole list reference
        /// as well as edit its items; the two fields may refer to different lists.
        /// </summary>
        public List<KalıpDikme> DikmeDayanımlar;

        public List<KalıpDikme> DikmeDayanımlar_Kiriş;

        private KalıpKesitMalzeme kolonikincilkesit_malzemetip;

        public KalıpKesitMalzeme KolonİkincilKesit_MalzemeTip
        {
            get => kolonikincilkesit_malzemetip;set => kolonikincilkesit_malzemetip = value;
        }
    }
}
