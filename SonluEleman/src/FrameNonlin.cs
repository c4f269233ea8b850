namespace SonluEleman;

/// <summary>
/// Malzeme ve geometri bakımından doğrusal olmayan çubuk: boyunca göreli yerlerde kesitleri
/// (RelSection) tanımlanabilir, rijitliği analiz adımlarında güncellenir.
/// </summary>
[Serializable]
public class FrameNonlin : Frame
{
    /// <summary>
    /// Çubuk boyunca göreli bir yerdeki (0..1) kesit.
    /// </summary>
    [Serializable]
    public class RelSection
    {
        public double RelYer;
        public FrameSection Section;

        public RelSection(double RelYer, FrameSection Section) => (this.RelYer, this.Section) = (RelYer, Section);

        public override string ToString() => $"{Section}@{RelYer}";
    }

    /// <summary>
    /// Çubuğun rijitlik durumu: Elastik başlangıç rijitliği, Plastik akmış kesitlerin rijitliği.
    /// </summary>
    public enum RigidityCond { Elastik, Plastik }

    /// <summary>Çubuk boyunca kesitler; boşsa çubuk kesiti her yerde geçerlidir.</summary>
    public List<RelSection> RelSections = new();

    /// <summary>Doğrusal (elastik) rijitlik kullanılıyorsa true.</summary>
    public bool LineStiffnessUsed;

    /// <summary>Son analiz adımındaki rijitlik durumu.</summary>
    internal RigidityCond Durum;

    public FrameNonlin(string Name, Joint J1, Joint J2, FrameSection Section) : base(Name, J1, J2, Section)
    {
    }

    /// <summary>Son analiz adımındaki rijitlik durumunu verir.</summary>
    public RigidityCond HasStiffness() => Durum;
}
