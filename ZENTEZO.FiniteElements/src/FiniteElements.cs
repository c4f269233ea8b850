using System;
using System.Linq;

namespace ZENTEZO.FiniteElements
{
    #region Enumlar...

    /// <summary>
    /// Model elemanlarının ankastrelik durumları
    /// </summary>
    [Flags]
    public enum SpeedRestraint
    {
        /// <summary>
        /// Free is zero, so HasFlag(Free) is always true; test for it with equality to Free
        /// instead.
        /// </summary>
        Free = 0,//Hiçbiri.
        /// <summary>
        /// Each member is a distinct power of two so restraints combine with bitwise OR; a new
        /// member must use the next free bit (64).
        /// </summary>
        Dx = 1,
        Dy = 2,
        Dz = 4,
        Rx = 8,
        Ry = 16,
        Rz = 32,
        /// <summary>
        /// Ankastre sets all six bits (1+2+4+8+16+32 = 63), so a restraint equal to 63 fixes every
        /// translation and rotation.
        /// </summary>
        Ankastre = Dx + Dy + Dz + Rx + Ry + Rz,
        /// <summary>
        /// Only the three translation bits are set (1+2+4 = 7), leaving Rx, Ry and Rz free, as for
        /// a pinned support.
        /// </summary>
        HareketSabitDönmeserbest = Dx + Dy + Dz
    }
    /// <summary>
    /// Model elemanlarının serbestlik dereceleri
    /// </summary>
    public enum FreedomType
    {
        /// <summary>
        /// These values run 0 to 5 in the same order as the bits in SpeedRestraint, so a
        /// FreedomType d matches the restraint bit 1 &lt;&lt; d, e.g. Rx = 3 gives 8.
        /// </summary>
        Dx = 0,
        Dy = 1,
        Dz = 2,
        Rx = 3,
        Ry = 4,
        Rz = 5
    }
    /// <summary>
    /// Kütle nodlarını tanımlar
    /// </summary>
    public enum MassNodeType
    {
        Normal,
        NotMass
    }

    /// <summary>
    /// Kat Tipleri.
    /// </summary>
    public enum BlockType
    {
        NotDefine,
        Foundation,
        Podium,
        Normal,
        Basement
    }

    /// <summary>
    /// Members take implicit values from zero, so stored or compared integer values change if
    /// members are reordered or inserted.
    /// </summary>
    public enum FrameTensionMode
    {
        OnlyTension,
        TensionAndCompression
    }

    #endregion




    public enum ElementType
    {
        /// <summary>
        /// None is zero and is the value an uninitialised ElementType field holds.
        /// </summary>
        None,
        FiniteElement,
        FiniteElementsGroup,
        Shape,
        MultiElementContainer,
        Shell,
        TrussLine,
        Rectangular,
        ShellWall,
        Element2D,
        Col,
        ShellElementLinear,
        Shell3D,
        SHEETING,
        SheetingElement_v2
    }

    public partial interface IPhysicalElement
    {
        int Id { get; }

        /// <summary>
        /// Whether the model object is part of the foundation.
        /// </summary>
        bool isfoundation();

        /// <summary>
        /// Whether the model object is a floor left out of the P-delta analysis.
        /// </summary>
        bool IsPdeltaKapalıDoseme();
    }

    public interface IContainFeElements
    {
        ElementType ElementType { get; }
    }

}

namespace ZENTEZO.FiniteElements.Elements
{
    public enum FrameState
    {
        None,
        Beam,
        Column,
        ShearWall,
        /// <summary>
        /// New frame kinds belong at the end, because each member's integer value comes from its
        /// position.
        /// </summary>
        BağKiriş,
        SteelBeam,
        SteelColumn
    }

    public enum ShellState
    {
        None,
        ShearWall,
        ShearWallBasement,
        Floor
    }
}

namespace ZENTEZO.FiniteElements.Groups
{
    public enum ArcDirection
    {
        Horizontal,
        Vertical,
        No
    }
    public enum RigidZoneDirection
    {
        Axis2,
        Axis3
    }
}

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// Yayılı yükün yönü
    /// </summary>
    public enum YayılıLoadDirection
    {
        X,
        Y,
        Z,
        Gravity,
        XProjected,
        YProjected,
        ZProjected,
        GravityProjected,
        Local1,
        Local2,
        Local3,
        /// <summary>
        /// Yükün çubuk çizgisine göre verildiği yönler; negatif değerleri yüzey yüklerinin
        /// çubuklara aktarılan yönlerini ayırır (direction &lt; 0).
        /// </summary>
        FrameLineGlobalX = -1,
        FrameLineGlobalY = -2,
        FrameLineGlobalZ = -3,
        FrameLineLocalX = -4,
        FrameLineEsnelOrt = -5,
        FrameLineEsnelDik = -6,
        FrameLineLocalY = -7
    }


    /// <summary>
    /// Yüklerin hangi elemanlarda gözükeceğini belirler
    /// </summary>
    [Flags]
    public enum LoadDesignType
    {
        /// <summary>
        /// Kolonlarda göster
        /// </summary>
        Column = 1,
        /// <summary>
        /// Çaprazlarda göster
        /// </summary>
        Brace = 2,
        /// <summary>
        /// Kirişlerde göster
        /// </summary>
        Beam = 4,
        /// <summary>
        /// Döşemelerde göster
        /// </summary>
        Floor = 8,
        /// <summary>
        /// Perdelerde göster
        /// </summary>
        ShearWall = 16,
        /// <summary>
        /// Kolon, çapraz ve kirişlerin hepsi
        /// </summary>
        All = Column + Brace + Beam
    }

    /// <summary>
    /// Yük hangi durumlarla nasıl eklendi
    /// </summary>

    public enum LoadAddType
    {
        /// <summary>
        /// Kullanıcı tarafından eklendi
        /// </summary>
        User,   
        /// <summary>
        /// Otomatik eklendi
        /// </summary>
        Automatic,
        /// <summary>
        /// Dağıtılmış bir yüktür
        /// </summary>
        Distrubuted,    
        /// <summary>
        /// Elemanlar için öz ağırlıktır
        /// </summary>
        SelfWeight,
        /// <summary>
        /// Yük ters işaretle eklenir
        /// </summary>
        Subtract,
    }
}

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    public enum FramePointLoadDirection
    {
        X,
        Y,
        Z,
        Gravity,
        Local1,
        Local2,
        Local3
    }
    public enum LoadDistanceType
    {
        Relatif,
        Gerçek
    }
    /// <summary>
    /// Yüklemler Force veya Torklardan oluşur; a seismic case is a quake load in X or Y.
    /// </summary>
    public enum LoadType
    {
        Force,
        Moment,
        EarthquakeX,
        EarthquakeY
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public enum AccelerationDir
    {
        X, Y, Z
    }
    /// <summary>
    /// Yük durumu yönü
    /// </summary>
    public enum CaseDirection
    {
        /// <summary>
        /// None comes last, so X, Y and Z keep the values 0, 1 and 2, the same as AccelerationDir
        /// and SpectrumDirection.
        /// </summary>
        X,
        Y,
        Z,
        None
    }

    /// <summary>
    /// Yük Durumu Tipi
    /// </summary>
    public enum LoadCaseType
    {
        /// <summary>
        /// Tasarımda vaka dışı bırakılır ama çözülür
        /// </summary>
        NoDesign,
        /// <summary>
        /// Vinç yükü
        /// </summary>
        Crane,
        /// <summary>
        /// Ölü Yük
        /// </summary>
        Dead,
        /// <summary>
        /// Hareketli Yük
        /// </summary>
        Live,
        /// <summary>
        /// Kar
        /// </summary>
        Snow,
        /// <summary>
        /// Rüzgar
        /// </summary>
        Wind,
        /// <summary>
        /// Deprem
        /// </summary>
        Quake,
        /// <summary>
        /// Members without explicit values are numbered by position, so inserting a new load case
        /// type renumbers every later one.
        /// </summary>
        EHF,
        /// <summary>
        /// Zemin
        /// </summary>
        Soil,
        Temperature,
        /// <summary>
        /// Yığılı Madde Basıncı
        /// </summary>
        YığılıMaddeBasıncı,
        /// <summary>
        /// Yağmur
        /// </summary>
        Rain,
        LiveRoof,
        /// <summary>
        /// Akışkan Basınç
        /// </summary>
        AkışkanBasınç,
        /// <summary>
        /// Kusur Yükü
        /// </summary>
        ImperfectionLoad,
        ImperfectionModeShape,
        /// <summary>
        /// Eşdeğer deprem yükü
        /// </summary>
        ELF,
        /// <summary>
        /// Elemanların öz ağırlığı
        /// </summary>
        SelfWeight,
    }

    /// <summary>
    /// Mod hesabı için mass hesabında hesaba katılacak vakaları tanımlar
    /// </summary>
    public enum ModalType
    {
        /// <summary>
        /// Tüm is the default value of a ModalType field that has not been set.
        /// </summary>
        Tüm,
        Bodrum,
        Üst,
        Düşey
    }

    /// <summary>
    /// Mod birleştirme yöntemleri.. CQC Daha geçerli sonuç..
    /// </summary>
    public enum ModeCombinationType
    {
        /// <summary>
        /// CQC is the first member and so the default value of an uninitialised field of this type.
        /// </summary>
        CQC,
        SRSS,
        RMS,
        ABS
    }

    /// <summary>
    /// Eleman Kuvveti ve mesafeleri döndürür
    /// </summary>
    public struct PierResults
    {
        /// <summary>
        /// The two arrays are read as pairs, so each index in Mesafeler goes with the same index in
        /// Results and both are expected to have the same length.
        /// </summary>
        public double[] Mesafeler;
        public double[] Results;

        /// <summary>
        /// Adds the forces of one more cut after those held.
        /// </summary>
        public void AddForce(double[] force)
        {
            Results = (Results ?? new double[0]).Concat(force).ToArray();
        }
    }

    /// <summary>
    /// Spektrum yönü
    /// </summary>
    public enum SpectrumDirection
    {
        X,
        Y,
        Z
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    /// <summary>
    /// This lower-case enum is a separate type from LoadType in the FrameLoads namespace, even
    /// though the names are alike.
    /// </summary>
    public enum loadtype
    {
        SelfWeight,
        Other
    }
}

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    /// <summary>
    /// Yük hesabı için elimizdeki bilgiye göre farklı yöntemler
    /// </summary>
    public enum LoadCreationMode
    {
        /// <summary>
        /// Genel yöntem
        /// </summary>
        General,
        /// <summary>
        /// Dağıtılmış yük oluşturur
        /// </summary>
        Distributed,
    }
}

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Contour tipi
    /// </summary>
    public enum ContourType
    {
        /// <summary>
        /// Values are implicit from zero in the order listed, so adding a member anywhere but the
        /// end shifts the number of every later member.
        /// </summary>
        N11, N22, N12, M11, M22, M12, Q12, Q23, Mmax, Mmin, Smax, ZeminGerilme
    }

    /// <summary>
    /// Yer değiştirme tipi
    /// </summary>
    public enum DisplacementType
    {
        Absolute, RelativeToFrameEnds
    }
}
namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// Yapı mod çözücüsu : Hesap zorluğuna göre daha doğru ve daha yavaş (Eigen-Yavaş) , Daha hızlı daha az doğru( Ritz)
    /// </summary>
    public enum ModalSolver
    {
        /// <summary>
        /// Ritz is the first member and so the default when no solver is chosen.
        /// </summary>
        Ritz, Eigen
    }
}

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{

    /// <summary>
    /// Non-lineer çözüm tipi
    /// </summary>
    public enum SolveMethod
    {
        /// <summary>
        /// Sabit rijitlik yöntemi
        /// </summary>
        ConstantStiffness,
        /// <summary>
        /// Değiştirilmiş Newton-Raphson yöntemi
        /// </summary>
        ModifedNewtonRaphson
    }
}
