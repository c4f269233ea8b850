namespace SonluEleman
{
  public partial class DesignNM2M3
  {
    /// @brief Kesit ve donatı malzemesiyle N-M2-M3 tasarımı
    public DesignNM2M3(FrameSection DsgnSect, MaterialSTL DonatiMalz) : base(DonatiMalz) => this.DsgnSect = DsgnSect;
  }

  public partial class DesignM3T
  {
    public DesignM3T(FrameSection DsgnSect, MaterialSTL DonatiMalz) : base(DonatiMalz) => this.DsgnSect = DsgnSect;
  }

  public partial class DesignBasCek
  {
    public DesignBasCek(FrameSection DsgnSect, MaterialSTL DonatiMalz) : base(DonatiMalz) => this.DsgnSect = DsgnSect;
  }

  public partial class MaterialCONConfined
  {
    public MaterialCONConfined(string Name, double E, double v) : base(Name, E, v)
    {
    }
  }

  public abstract partial class AnalCase
  {
    private LoadCase firstLCase;

    /// <summary>
    /// Analizin sonuçlarının yazıldığı ilk yük durumu; analizin adıyla oluşturulur.
    /// </summary>
    public LoadCase FirstLCase => firstLCase ??= new LoadCase(Name);
  }
}
