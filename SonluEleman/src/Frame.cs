using Genel;
namespace SonluEleman;

/// <summary>
/// Çubuğun ekseninin türü.
/// </summary>
public enum FrameType { LINEAR, NURBS }

/// <summary>
/// İki düğüm arasındaki doğrusal çubuk eleman.
/// </summary>
[Serializable]
public class Frame : IFrame
{
    /// <summary>
    /// Çubuk yönleri ve uç kuvvetleri: YOK hiçbiri, N1-N3 yerel eksenler, ardından sırasıyla N, V2,
    /// V3, T, M2, M3. Bayraktır: bir uçtaki mafsallar (MafI, MafJ) birlikte tutulur.
    /// </summary>
    [Flags]
    public enum CubYon { YOK = 0, N1 = 1, N2 = 2, N3 = 4, F11_N = 8, F12_V2_KRS = 16, F13_V3 = 32, M11_T = 64, M12_M2 = 128, M13_M3_KRS = 256 }

    /// <summary>
    /// Çubuk kesitindeki etkinin türü.
    /// </summary>
    public enum Tesir { Basinc, Cekme, MaxEtki }

    /// <summary>
    /// Çubuğa uygulanan yük: RelYer1-RelYer2 göreli aralığında P1'den P2'ye değişen yayılı yük, iki
    /// yer eşitse tekil yük.
    /// </summary>
    [Serializable]
    public struct Load
    {
        /// <summary>Yükün doğrultusu: yerel ya da global eksenlerde kuvvet veya moment.</summary>
        public enum Direction { Local1, Local2, Local3, GlobalX, GlobalY, GlobalZ, MomentLocal1, MomentLocal2, MomentLocal3 }

        public double P1, P2, RelYer1, RelYer2;
        public LoadCase LCase;
        public Direction Dir;

        public Load(double P1, double P2, double RelYer1, double RelYer2, LoadCase LCase, Direction Dir)
            => (this.P1, this.P2, this.RelYer1, this.RelYer2, this.LCase, this.Dir) = (P1, P2, RelYer1, RelYer2, LCase, Dir);

        public override string ToString() => $"{LCase}:{Dir} {P1}-{P2} ({RelYer1}-{RelYer2})";
    }

    internal Joint j1, j2;

    public Joint J1 { get => j1; set => j1 = value; }
    public Joint J2 { get => j2; set => j2 = value; }
    public FrameSection Section { get; set; }
    public double RotationInRad { get; set; }
    public double[,] DonMat { get; set; }
    public double L { get; set; }
    public int AnalNo { get; set; }
    public int FrameNo { get; set; }
    public List<Load> Loads { get; set; } = new();
    public CubYon MafI { get; set; }
    public CubYon MafJ { get; set; }
    public object Tag { get; set; }
    public string Name { get; set; }

    /// <summary>Yerel eksenler (1 çubuk ekseni); CalcTrans ile hesaplanır.</summary>
    public Vec3 Dir1 { get; private set; }
    public Vec3 Dir2 { get; private set; }
    public Vec3 Dir3 { get; private set; }

    /// <summary>Eksen türü; bu sınıfta doğrusaldır.</summary>
    public virtual FrameType Type => FrameType.LINEAR;

    public Frame(string Name, Joint J1, Joint J2, FrameSection Section)
        => (this.Name, j1, j2, this.Section) = (Name, J1, J2, Section);

    public void SetRotation(double RotationInRad) => this.RotationInRad = RotationInRad;

    /// <summary>Boyu uç düğümlerden hesaplar.</summary>
    public virtual void CalcVecs() => L = (J2 - J1).Length;

    /// <summary>
    /// Yerel eksenleri (Dir1-3) ve onların global doğrultu kosinüslerini (satırlar 1, 2, 3) DonMat'a yazar. Düşey
    /// çubukta 2. eksen global X, diğerlerinde 2. eksen yukarı bakan düşey düzlemdedir (kirişin
    /// V2 ve M3'ü düşey yükten); 3. eksen 1 x 2'dir. RotationInRad 2 ve 3 eksenlerini 1. eksen
    /// etrafında döndürür.
    /// </summary>
    public void CalcTrans()
    {
        CalcVecs();
        var e1 = (J2 - J1) / L;
        var dusey = Math.Abs(e1.Z) > 1 - 1e-9;
        var e3 = dusey ? Vec3.Cross(e1, Vec3.VecX) : Vec3.Cross(e1, Vec3.VecZ).NormalisedVal();
        var e2 = Vec3.Cross(e3, e1);
        double c = Math.Cos(RotationInRad), s = Math.Sin(RotationInRad);
        var r2 = e2 * c + e3 * s;
        var r3 = e3 * c - e2 * s;
        (Dir1, Dir2, Dir3) = (e1, r2, r3);
        DonMat = new double[3, 3] { { e1.X, e1.Y, e1.Z }, { r2.X, r2.Y, r2.Z }, { r3.X, r3.Y, r3.Z } };
    }

    public void PreAnal(int AnalNo, int FrameNo)
    {
        this.AnalNo = AnalNo;
        this.FrameNo = FrameNo;
        CalcTrans();
    }

    /// <summary>
    /// Eleman rijitlik ve yük matrisleri analiz çözücüsünde kurulur; burada kurulmadığı bildirilir.
    /// </summary>
    public virtual bool CalcGlobStiffAndLoadMat(IList<LoadCase> LoadCases, double NIkinciMer) => false;

    /// <summary>Çubuğun bulunduğu model (sonuçları okumak için).</summary>
    internal FEModel Model;

    /// <summary>
    /// YerIRel göreli yerindeki iç kuvvet, yerel eksenlerde kesitin pozitif yüzüne etkiyen kuvvet:
    /// N çekmede pozitif; M3 kirişte alt lif çekmedeyken pozitif. I ucu kuvvetleriyle o yere kadar
    /// olan çubuk yüklerinin dengesinden bulunur; sonuç yokken sıfırdır.
    /// </summary>
    public virtual double CalcReact(LoadCase LCase, CubYon T, double YerIRel)
    {
        var res = Model?.Solver2?.FindResult(LCase);
        return res == null ? 0 : CalcReact(res, T, YerIRel);
    }

    /// <summary>Verilen çözüm sonucundan YerIRel yerindeki iç kuvvet (yükler sonucun yük durumundan).</summary>
    internal double CalcReact(FESolver2.LCaseRes res, CubYon T, double YerIRel)
    {
        if (T < CubYon.F11_N)
            return 0;
        var LCase = res.LCase;
        var f = res.StepOf.EndForces(this, res);
        double x = YerIRel * L;
        var F = new double[6];
        for (int i = 0; i < 6; i++)
            F[i] = -f[i];
        F[4] -= x * f[2];
        F[5] += x * f[1];
        foreach (var ld in Loads.Where(l => l.LCase == LCase && (int)l.Dir <= 5))
        {
            int d = (int)ld.Dir;
            var q = new double[3];
            for (int k = 0; k < 3; k++)
                q[k] = d <= 2 ? (k == d ? 1 : 0) : DonMat[k, d - 3];
            double a = ld.RelYer1 * L, b = Math.Min(ld.RelYer2 * L, x);
            if (a > x)
                continue;
            // Tekil yük ya da yayılı yükün x'e kadarki parçası (iki noktalı Gauss, doğrusal yükte tam).
            var parca = ld.RelYer1 == ld.RelYer2 ? new[] { (a, ld.P1) } : new[] { -1 / Math.Sqrt(3), 1 / Math.Sqrt(3) }.Select(r =>
            {
                double p = (a + b) / 2 + r * (b - a) / 2;
                return (p, (ld.P1 + (ld.P2 - ld.P1) * (p / L - ld.RelYer1) / (ld.RelYer2 - ld.RelYer1)) * (b - a) / 2);
            }).ToArray();
            foreach (var (p, P) in parca)
            {
                for (int k = 0; k < 3; k++)
                    F[k] -= P * q[k];
                F[4] += (p - x) * P * q[2];
                F[5] -= (p - x) * P * q[1];
            }
        }
        return F[Array.IndexOf(FEModel.FEOptions.FrameResultSaver.KuvvetAll, T)];
    }

    public Load AddLoad(double P1, double P2, double RelYer1, double RelYer2, LoadCase LCase, Load.Direction Dir)
    {
        var load = new Load(P1, P2, RelYer1, RelYer2, LCase, Dir);
        Loads.Add(load);
        return load;
    }

    public double CalcVolume() => Section.Area() * (J2 - J1).Length;

    public Joint[] AllJoints() => new[] { J1, J2 };

    /// <summary>Çubuğun kütlesi (BirimKutle·A·L) yarı yarıya uç düğümlerin ötelenmelerine eklenir.</summary>
    public void KutleAta(ref byte UseMembMass)
    {
        if (UseMembMass == 0 || Section?.Material == null)
            return;
        double m = Section.Material.BirimKutle * Section.Area() * (J2 - J1).Length / 2;
        J1.AddCalcMass(new[] { m, m, m });
        J2.AddCalcMass(new[] { m, m, m });
    }

    public virtual void Reset(FEModel fem)
    {
    }

    public override string ToString() => Name;
}

/// <summary>
/// Ekseni rasyonel bir eğri (NURBS, tek açıklık) olan çubuk: kontrol noktaları ve ağırlıklarıyla
/// tanımlanır, uçları J1 ve J2'dir.
/// </summary>
[Serializable]
public class FrameNurbs : Frame
{
    /// <summary>Uçlar dahil kontrol noktaları.</summary>
    public Vec3[] KontrolNok;
    /// <summary>Kontrol noktalarının ağırlıkları.</summary>
    public double[] Agirlik;

    public override FrameType Type => FrameType.NURBS;

    public FrameNurbs(string Name, Joint J1, Joint J2, FrameSection Section, Vec3[] KontrolNok, double[] Agirlik)
        : base(Name, J1, J2, Section) => (this.KontrolNok, this.Agirlik) = (KontrolNok, Agirlik);

    /// <summary>
    /// Eğri parametresi 0..1 için eksen üzerindeki nokta (ağırlıklı de Casteljau).
    /// </summary>
    public Vec3 EvalSkl(double t)
    {
        int n = KontrolNok.Length;
        var p = new Vec3[n];
        var w = new double[n];
        for (int i = 0; i < n; i++)
        {
            w[i] = Agirlik[i];
            p[i] = KontrolNok[i] * w[i];
        }
        for (int r = 1; r < n; r++)
            for (int i = 0; i < n - r; i++)
            {
                p[i] = p[i] * (1 - t) + p[i + 1] * t;
                w[i] = w[i] * (1 - t) + w[i + 1] * t;
            }
        return p[0] / w[0];
    }
}
