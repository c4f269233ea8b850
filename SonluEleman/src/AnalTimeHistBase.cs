using Genel;

namespace SonluEleman;

/// <summary>
/// Zaman tanım alanında analizlerin ortak sınıfı: sönüm katsayıları (kütle, rijitlik), zaman adımı
/// ve yer hareketi fonksiyonları.
/// </summary>
[Serializable]
public abstract class AnalTimeHistBase : AnalCase
{
    /// <summary>
    /// Doğrusal olmayan analizde Rayleigh sönümünün hangi rijitlikle kurulacağı.
    /// </summary>
    public enum NonlinRijitlikSonum { IlkRijitlik, AnlikRijitlik }

    /// <summary>
    /// Zaman (ya da periyot) - değer fonksiyonlarının ortak sınıfı.
    /// </summary>
    [Serializable]
    public abstract class FuncBase : INamed
    {
        /// <summary>İsim.</summary>
        public string Name { get; set; }
        /// <summary>Fonksiyon değerlerinin çarpanı.</summary>
        public double Carpan = 1;

        protected FuncBase()
        {
        }

        /// <summary>Kayıttan okuyarak oluşturur.</summary>
        protected FuncBase(Saver sv) => ReadData(sv.Reader);

        /// <summary>x noktasındaki değer.</summary>
        public abstract double Value(double x);

        /// <summary>Kopya.</summary>
        public abstract FuncBase Copy();

        /// <summary>Kayda girecek alt nesneleri üretir.</summary>
        public virtual void GenSubObjs(Saver sv)
        {
        }

        /// <summary>Alt nesneleri kayda ekler.</summary>
        public virtual void AddObjects(Saver sv)
        {
        }

        public virtual void SaveData(BinaryWriter bw)
        {
            bw.Write(Name ?? "");
            bw.Write(Carpan);
        }

        public virtual void ReadData(BinaryReader br)
        {
            Name = br.ReadString();
            Carpan = br.ReadDouble();
        }
    }

    /// <summary>
    /// Zaman - değer noktalarıyla verilen fonksiyon (örneğin yer ivmesi kaydı); noktalar arasında
    /// doğrusal değişir.
    /// </summary>
    [Serializable]
    public class Function : FuncBase
    {
        public List<Vec2> Noktalar;

        public Function(string Name, List<Vec2> Noktalar)
        {
            this.Name = Name;
            this.Noktalar = Noktalar;
        }

        public override double Value(double x) => Carpan * GenMath.Interpolate(x, Noktalar);

        public override FuncBase Copy() => new Function(Name, Noktalar.ToList()) { Carpan = Carpan };

        public override string ToString() => Name;
    }

    /// <summary>
    /// Zaman tanım alanında çözülen bir serbestlik: numarası, onu süren fonksiyon ve çarpanı.
    /// </summary>
    public class RunFreedom
    {
        public int SerbNo;
        public Function Func;
        public double Carpan = 1;

        public RunFreedom(int SerbNo, Function Func) => (this.SerbNo, this.Func) = (SerbNo, Func);
    }

    /// <summary>Kütle ve rijitlik orantılı sönüm katsayıları.</summary>
    public Vec2 SonumKutRij;
    /// <summary>Zaman adımı.</summary>
    public double dt;
    /// <summary>Yer hareketi fonksiyonları.</summary>
    public List<RunFreedom> Serbestlikler = new();

    protected AnalTimeHistBase(string Name, Vec2 SonumKutRij, double dt)
    {
        this.Name = Name;
        this.SonumKutRij = SonumKutRij;
        this.dt = dt;
    }
}

/// <summary>
/// Nesnelerin ikili kaydında kullanılan düzenleyici: yazarken Writer, okurken Reader doludur.
/// </summary>
public class Saver
{
    public BinaryWriter Writer;
    public BinaryReader Reader;

    public Saver(BinaryWriter Writer) => this.Writer = Writer;

    public Saver(BinaryReader Reader) => this.Reader = Reader;
}

/// <summary>
/// Genel sayısal yardımcılar.
/// </summary>
public static class GenMath
{
    /// <summary>
    /// X'e göre artan sıralı noktalar arasında x için doğrusal ara değer; aralık dışında uçtaki
    /// değer alınır.
    /// </summary>
    public static double Interpolate(double x, IList<Vec2> Noktalar)
    {
        if (Noktalar == null || Noktalar.Count == 0)
            return 0;
        if (x <= Noktalar[0].X)
            return Noktalar[0].Y;
        for (int i = 1; i < Noktalar.Count; i++)
            if (x <= Noktalar[i].X)
            {
                Vec2 a = Noktalar[i - 1], b = Noktalar[i];
                return b.X == a.X ? b.Y : a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
            }
        return Noktalar[Noktalar.Count - 1].Y;
    }
}
