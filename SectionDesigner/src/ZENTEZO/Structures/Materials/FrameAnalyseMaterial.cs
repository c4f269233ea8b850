namespace ZENTEZO.Structures.Materials
{
    /// <summary>
    /// The material the section values are worked out for: steel S235 (E 210000, fy 235, fu 360
    /// N/mm²).
    /// </summary>
    public static class FrameAnalyseMaterial
    {
        public static FrameSteelMaterial DefaultFrameAnalyseMaterial => new FrameSteelMaterial(210000, 0.3f, (float)FrameMaterial.SteelVolumeWeight, 1.2e-5f, "S235") { fy = 235, fu = 360 };
    }
}
