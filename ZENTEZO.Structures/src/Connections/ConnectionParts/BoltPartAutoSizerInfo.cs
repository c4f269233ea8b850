namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// What a part's automatic sizing is to fit its bolts to.
    /// </summary>
    public partial class BoltPartAutoSizerInfo
    {
    }

    public enum EndPartOfsetMode
    {
        Web,
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    public partial class BoltPartAutoSizerInfo
    {
        /// <summary>
        /// Size the bolts need: X along the part, Y across it.
        /// </summary>
        public ZENTEZO.Graphics.Vector2d DimensionIder { get; set; }

        /// <summary>
        /// Distances the bolts may keep from a gusset, and the least distance from a bolt's centre
        /// to the plate across it.
        /// </summary>
        public float[] PossibleBoltGussetDistances { get; set; } = new float[0];

        public float MinNormalOfsetFromBoltCenterToPlate { get; set; }
    }
}
