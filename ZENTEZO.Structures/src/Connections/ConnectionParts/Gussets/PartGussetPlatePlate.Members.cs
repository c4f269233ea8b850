using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public partial class PartGussetPlatePlate
    {
        /// <summary>
        /// The member the gusset's main plate stands on, when that plate is fixed on a member's tip.
        /// </summary>
        Frame mainframe;
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// Values the connection parts start from.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The plate thickness the joints give their gussets (mm).
        /// </summary>
        public const float plateThickness = 10;
    }

    /// <summary>
    /// Plates standing on a member's tip: an end plate fixing it, and a gusset on it.
    /// </summary>
    public static class PartPlateOnFrame
    {
        public class TipFixerPlate : EndPlate.PartPlateFrameEndRectangle
        {
            public Frame MainFrame { get; set; }
        }

        public class TipGussetPlate : Gussets.PartGussetRectangle
        {
            public Frame MainFrame { get; set; }
        }
    }
}
