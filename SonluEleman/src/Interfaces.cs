namespace SonluEleman;

/// <summary>
/// Donatı alanlarını veren nesneler.
/// </summary>
public interface IDonatili
{
    /// <summary>Donatı alanları.</summary>
    double[] DonatiAlan { get; }
}

/// <summary>
/// Etriye bilgisini veren nesneler.
/// </summary>
public interface IEtriyeli
{
    /// <summary>Etriye özeti.</summary>
    DesignBase.EtriyeOz Etriye { get; }
}

/// <summary>
/// Çubuk eleman arayüzü.
/// </summary>
public interface IFrame : IReset, IJointed, INamed
{
    /// <summary>Başlangıç düğümü.</summary>
    Joint J1 { get; set; }
    /// <summary>Bitiş düğümü.</summary>
    Joint J2 { get; set; }
    /// <summary>Kesit.</summary>
    FrameSection Section { get; set; }
    /// <summary>Eleman dönme açısı (radyan).</summary>
    double RotationInRad { get; set; }
    /// <summary>Dönüşüm matrisi.</summary>
    double[,] DonMat { get; set; }
    /// <summary>Dönme açısını atar.</summary>
    void SetRotation(double RotationInRad);
    /// <summary>Eleman vektörlerini hesaplar.</summary>
    void CalcVecs();
    /// <summary>Dönüşüm matrisini hesaplar.</summary>
    void CalcTrans();
    /// <summary>Analiz öncesi hazırlık.</summary>
    void PreAnal(int AnalNo, int FrameNo);
    /// <summary>Global rijitlik ve yük matrislerini hesaplar.</summary>
    bool CalcGlobStiffAndLoadMat(IList<LoadCase> LoadCases, double NIkinciMer);
    /// <summary>Eleman boyu.</summary>
    double L { get; set; }
    /// <summary>Analiz numarası.</summary>
    int AnalNo { get; set; }
    /// <summary>Eleman numarası.</summary>
    int FrameNo { get; set; }
    /// <summary>Eleman yükleri.</summary>
    List<Frame.Load> Loads { get; set; }
    /// <summary>I ucundaki mafsallar.</summary>
    Frame.CubYon MafI { get; set; }
    /// <summary>J ucundaki mafsallar.</summary>
    Frame.CubYon MafJ { get; set; }
    /// <summary>Yük ekler.</summary>
    Frame.Load AddLoad(double P1, double P2, double RelYer1, double RelYer2, LoadCase LCase, Frame.Load.Direction Dir);
    /// <summary>Kullanıcı verisi.</summary>
    object Tag { get; set; }
    /// <summary>Verilen göreli yerdeki iç kuvveti hesaplar.</summary>
    double CalcReact(LoadCase LCase, Frame.CubYon T, double YerIRel);
    /// <summary>Eleman hacmi.</summary>
    double CalcVolume();
}

/// <summary>
/// Düğümlere bağlı nesneler.
/// </summary>
public interface IJointed : INamed
{
    /// <summary>Tüm düğümler.</summary>
    Joint[] AllJoints();
    /// <summary>Kütle atar.</summary>
    void KutleAta(ref byte UseMembMass);
}

/// <summary>
/// Giriş ve çıkış yük durumları olan nesneler.
/// </summary>
public interface ILoadOut : INamed
{
    /// <summary>Giriş yük durumu.</summary>
    LoadCase LoadIN { get; }
    /// <summary>Çıkış yük durumu.</summary>
    LoadCase LoadOUT { get; }
    /// <summary>Aynı tanım mı.</summary>
    bool Ayni(ILoadOut diger);
    /// <summary>Kimlikler.</summary>
    ulong[] ID { get; }
}

/// <summary>
/// Beton malzeme arayüzü.
/// </summary>
public interface IMaterialCON : INamed
{
    /// <summary>Karakteristik çekme dayanımı.</summary>
    float fctk { get; }
    /// <summary>Karakteristik basınç dayanımı.</summary>
    double fck { get; }
}

/// <summary>
/// İsimli nesneler.
/// </summary>
public interface INamed
{
    /// <summary>İsim.</summary>
    string Name { get; set; }
}

/// <summary>
/// Analiz öncesi sıfırlanan nesneler.
/// </summary>
public interface IReset
{
    /// <summary>Sıfırlar.</summary>
    void Reset(FEModel fem);
}

/// <summary>
/// Tasarım kesiti olan nesneler.
/// </summary>
public interface ISectioned
{
    /// <summary>Tasarım kesiti.</summary>
    FrameSection DsgnSect { get; }
}
