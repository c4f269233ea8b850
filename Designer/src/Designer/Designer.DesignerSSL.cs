namespace Designer
{
    /// <summary>
    /// Check categories for a steel member; the Castellated_ values are the same checks for
    /// castellated sections, plus web-post buckling. ALL stays last, so code that treats it as
    /// "every check" or loops up to it keeps working only while new values go before it.
    /// </summary>
    public enum SteelFrameInfoType
    {
        Shear,
        Tension,
        Compression,
        Bending,
        Torsion,
        PMM,
        Castellated_ShearVertical,
        Castellated_ShearHorizontal,
        Castellated_Tension,
        Castellated_Compression,
        Castellated_Bending,
        Castellated_PMM,
        Castellated_WebPostBuck,
        ALL
    };
}
namespace Designer.Steel.Connections.Bolts
{
    /// <summary>
    /// Bolt capacity and demand values from one connection check; the members shown hold only
    /// numbers, so units and any ratio scale come from the code that fills them.
    /// </summary>
    public struct BoltResult
    {
        /// <summary>
        /// Yönetmeliğe göre gelen sonuçlar (2016 yönetmeliği)
        /// Cıvataların gövdesinden kayma,    (Rnv = rnv*(Ab*Nc))
        /// Cıvataların gövdesinden çekme    (Rnt=rnt*(Ab*Nc))
        /// Cıvataların levhayı delmesi        (Rn=2.4*di*t*Fu)
        /// Cıvataların levhada oblong olması(yırtılması) 1. durum       (Rn=1.2*Lc*t*Fu)
        /// Cıvataların levhayı yırtarak çıkması 2. durum            (Rn=0.6*Lct*t*Fu)
        /// Blok kesme: the design resistance of the block the group may tear out (BlockShear)
        /// </summary>
        public float Shear,
            Tension,
            Rnv,
            Rnt,
            Rnv_ezilme,
            Rnv_kırılma,
            Punching,
            BlockShear,
            Safe_t,
            Safe_v,
            Safe;

        /// <summary>
        /// The bolt's nominal strengths by the 2016 code: Rnt = 0.75 Fub Ab in tension, and
        /// Rnv = Fnv Ab Nc over its shear planes, Fnv = 0.450 Fub with the thread in a shear plane
        /// and 0.563 Fub without; in N, from Fub in N/mm² (fub is kept in kN/m²) and Ab in mm².
        /// </summary>
        public BoltResult(BoltAnalysisInfo info) : this()
        {
            Rnt = (float)(0.75 * info.fub / 1000 * info.Ab);
            Rnv = (float)((info.DişKaymaDüzlemiİçinde ? 0.450 : 0.563) * info.fub / 1000 * info.Ab * info.nsp);
        }
    }
}
namespace Designer.Steel.Connections.Cuts
{
    ///<summary>
    ///Delikler ile alakalı bilgilerin tutulduğu class
    ///</summary>
    public struct SingleHoleInfo
    {
        /// <summary>
        /// Kritik enkesitteki x mesafesi
        /// </summary>
        public double X;

        /// <summary>
        /// Kritik enkesitteki y mesafesi
        /// </summary>
        public double Y;

        /// <summary>
        /// Deliğin kendi çapı. x yönündeki mesafesine x_hasar denir
        /// </summary>
        public double hole_D_x;

        /// <summary>
        /// Deliğin kendi çapı. yönündeki mesafesine y_hasar denir
        /// </summary>
        public double hole_D_y;
    }
}
namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Inputs for the Whitmore effective width of a bolted or welded plate; L1, L2 and L3 are
    /// lengths along the connection and EffectiveWidth is the width the check uses.
    /// </summary>
    public struct WhitMoreSectionInfo
    {
        /// <summary>
        /// Profil başlangıcı ile ilk cıvata mesafesi
        /// </summary>
        public float L1;

        /// <summary>
        /// Cıvataların birbirleri ile mesafesi cıvata numarası kadar kalın
        /// </summary>
        public float L2;

        /// <summary>
        /// Son cıvata ile profil sonu arasındaki mesafesidir.
        /// </summary>
        public float L3;

        /// <summary>
        /// Komple kaynak yapılıp TS ye sığmıyorsa h veya b nin büyükligi alınır 2 ile boyutlandırılır
        /// </summary>
        public float EffectiveWidth;

        public float Thicknes;
    }
}
namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// Selects which standard's formulas produce the weld stresses in WeldResult.
    /// </summary>
    public enum weldstressmethod
    {
        Aisc,
        Ec3
    }

    ///<summary>
    ///Sigma    Devlet Teorisi
    ///Shear_par     Kayma gerilmesi t_par
    ///Shear_dik     Kayma gerilmesi t_dik
    ///MaxStress    2nci Adım Max Gerilme Değeri    
    ///Safe        1nci Adım Guvenlik Katsayısı ( En büyük değer alınıyor )
    ///</summary>
    public struct WeldResult
    {
        /// <summary>
        /// Devlet akma teorisine gore hesaplanmıs gerilme sonucları
        /// </summary>
        public float Sigma;

        /// <summary>
        /// Kayma gerilmesi paralel yönde
        /// </summary>
        public float Shear_par;

        /// <summary>
        /// Kayma gerilmesi dik yönde
        /// </summary>
        public float Shear_dik;

        /// <summary>
        /// Gerilme sonucu(Sigma,Shear_par,Shear_dik) büyük olanının değeri
        /// </summary>
        public float MaxStress;
        /// <summary>
        /// Nominal weld strength; Safe is read against this capacity rather than against MaxStress
        /// alone.
        /// </summary>
        public float Rnw;

        /// <summary>
        /// Guvenlik oranıdır
        /// </summary>
        public float Safe;
    }
}
namespace Designer.SteelSectionResults
{
    /// <summary>
    /// Limit state that governed the bending capacity. NotCalculated is 0, so a default-initialised
    /// value reads as "not calculated" rather than as a limit state.
    /// </summary>
    public enum BendingResultType
    {
        /// <summary>
        /// Hesap Methodu Tanımlı Değil
        /// </summary>
        NotCalculated,
        /// <summary>
        /// Akma Sınır Durumu
        /// </summary>
        Y,
        /// <summary>
        /// Kalınlık Atlaması Sınır Durumu
        /// </summary>
        CFY,
        /// <summary>
        /// Eksen Doğrultusunda   Eğilme Burkulması Sınır Durumu
        /// </summary>
        LTB,
        /// <summary>
        /// Flanşın Burkulması Sınır Durumu
        /// </summary>
        FLB,
        /// <summary>
        /// Gövdenin Burkulması Sınır Durumu
        /// </summary>
        WBL,
        /// <summary>
        /// Akma Sınır Durumu(Plak)
        /// </summary>
        TFY,
        /// <summary>
        /// Lokal Burkulma
        /// </summary>
        LLB,
        /// <summary>
        /// Burkulma
        /// </summary>
        LB
    }
}
namespace ZENTEZO.Structures.Designers.Connection2.Bolts
{
    /// <summary>
    /// Cıvata için Rijitlik Class Turu
    /// </summary>
    public enum StiffnessClassification
    {
        /// <summary>
        /// Mafsallı
        /// </summary>
        NominalyPinned,
        /// <summary>
        /// Rijit
        /// </summary>
        RigidJoints,

        /// <summary>
        /// Yarı Rijit
        /// </summary>
        SemiRigitJoints,
    }
}
namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// Side on which a neighbouring item sits; None is 0 and is the default value.
    /// </summary>
    public enum AdjacentPosition
    {
        None,
        Top,
        Bottom,
    }

    /// <summary>
    /// Bolt row positions on an end plate. Belirlenmedi is 0, so a new or defaulted row reads as
    /// "not yet set", which is kept apart from None.
    /// </summary>
    public enum EndPlateBoltRowLocation
    {
        Belirlenmedi,
        None,
        BoltRowOutsideTensionFlangeOfBeam,
        FirstBoltRowBelowTensionFlangeOfBeam,
        OtherInnerBoltRow,
        OtherEndBoltRow
    }

    /// <summary>
    /// Bolt row positions on a stiffened column flange; None is 0 and is the default value.
    /// </summary>
    public enum StifColumnFlangeBoltRowLocation
    {
        None,
        BoltRowAdjacentToStiffener,
        OtherInnerBoltRow,
        OtherEndBoltRow,
        EndBoltRowAdjacentToStiffener,
    }

    /// <summary>
    /// Görevi: Gövde platelerinin tasarımı AISC 14tr1
    /// Gövde plateleri Beams 'İn (Left || Right) column 'a (X || Y)  bağlanma şekli
    /// </summary>
    public enum WebPlateMode
    {
        /// <summary>
        /// 0-Beams eksenindeki kirişin sadece bir taraf gövdesi
        /// </summary>
        OneSide,
        /// <summary>
        /// 1-Beams eksenindeki kirişin  her iki taraf gövdesi
        /// </summary>
        TwoSide
    }

    /// <summary>
    /// The numbers are given explicitly, so code that stores or casts these values as integers
    /// keeps the same meaning if members are reordered.
    /// </summary>
    public enum WebPlateWeldType
    {
        FullPenetrationButtWelds = 0,
        Filledwelds = 1
    }
}
namespace Designer.Steel.Connections
{
    /// <summary>
    /// Direction of the member's axial force on a connection: Pozitive pulls, Negative pushes.
    /// </summary>
    public enum AxialDir
    {
        Pozitive,
        Negative
    }

    /// <summary>
    /// What a combination does to the connected member's axis.
    /// </summary>
    public enum MemberEffect
    {
        Tension,
        Compression
    }
}
