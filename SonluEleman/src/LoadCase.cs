namespace SonluEleman;

/// <summary>
/// Yük durumu: düğüm ve çubuk yüklerinin bağlandığı, analiz sonuçlarının okunduğu isimli küme.
/// </summary>
[Serializable]
public class LoadCase : INamed, ILoadOut
{
    /// <summary>Yük durumunun türü.</summary>
    public enum LcType { Dead, Earthquake }

    /// <summary>Yük durumunun türü; yeni bir yük durumu sabit yüktür.</summary>
    public LcType Type;

    /// <summary>İsim.</summary>
    public string Name { get; set; }

    public LoadCase(string Name) => this.Name = Name;

    /// <summary>Yük durumu kendi giriş ve çıkışıdır (itme analizinin artım yükü gibi).</summary>
    public LoadCase LoadIN => this;
    public LoadCase LoadOUT => this;
    public bool Ayni(ILoadOut diger) => diger == this;
    public ulong[] ID => Genel.HashCalc.HashComb(this);

    public override string ToString() => Name;
}
