namespace ZENTEZO.Structures.Materials
{
    // Materials the structure groups give their members by default.
    public partial class FrameSteelMaterial
    {
        /// <summary>
        /// Structural steel S235J2G3 (fy 235, fu 360 N/mm²), the default of a new truss.
        /// </summary>
        public static FrameSteelMaterial S235J2G3 => new FrameSteelMaterial("S235J2G3") { fy = 235, fu = 360 };
    }
}
