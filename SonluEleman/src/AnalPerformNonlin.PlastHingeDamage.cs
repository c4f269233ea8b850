using Genel;

namespace SonluEleman;

/// <summary>
/// Doğrusal Olmayan Performans Analizi sınıfı. 
/// </summary>
public partial class AnalPerformNonlin : AnalCase
{
    /// <summary>
    /// Sadece Dogrusal olmayan analizler için performans sonuclarındaki plastik etki verisini tutar.
    /// </summary>
    public struct PlastHingeDamage()
    {
        /// <summary>
        /// These fields are private and have no accessors, so only code inside the struct can read
        /// them.
        /// </summary>
        Genel.Vec2 Performance;
        ushort opt;
        /// <inheritdoc/>
        public override string ToString()
        => $"temp";
    }
}
