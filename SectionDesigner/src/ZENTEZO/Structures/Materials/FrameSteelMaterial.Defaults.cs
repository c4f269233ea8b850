namespace ZENTEZO.Structures.Materials
{
    // Materials the structure groups give their members by default.
    public partial class FrameSteelMaterial
    {
        /// <summary>
        /// Structural steel S235J2G3 (fy 235, fu 360 N/mm²), the default of a new truss.
        /// </summary>
        public static FrameSteelMaterial S235J2G3 => new FrameSteelMaterial("S235J2G3") { fy = 235, fu = 360 };

        public FrameSteelMaterialInfo GetInfo() => new FrameSteelMaterialInfo { DolgunDurmaAlanıKg = BirimHacimAgırlık * 0.001f };
    }

    /// <summary>
    /// Weights of the steel as a floor's deck reads them.
    /// </summary>
    public class FrameSteelMaterialInfo
    {
        /// <summary>
        /// The weight of one square metre of a solid plate of the steel 1 mm thick (its unit
        /// weight times 0.001 m).
        /// </summary>
        public float DolgunDurmaAlanıKg { get; set; }
    }
}
