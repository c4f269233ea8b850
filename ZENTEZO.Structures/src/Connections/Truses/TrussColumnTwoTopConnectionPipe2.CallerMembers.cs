using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussColumnTwoTopConnectionPipe2 set and read under these names.
    public partial class TrussColumnTwoTopConnectionPipe2
    {
        public int CutWidthRatio { get; set; }

        public double EdgeThikness { get; set; }

        /// <summary>
        /// The heads of the two pipe members (TopFrame1, TopFrame2) the edge plates are put on;
        /// each is made again when its member changes.
        /// </summary>
        public TrussHeadFrame Headframe1 => headframe1 != null && headframe1.Tag == TopFrame1 ? headframe1 : (headframe1 = TopFrame1 == null ? null : new TrussHeadFrame(TopFrame1));

        public TrussHeadFrame Headframe2 => headframe2 != null && headframe2.Tag == TopFrame2 ? headframe2 : (headframe2 = TopFrame2 == null ? null : new TrussHeadFrame(TopFrame2));

        private TrussHeadFrame headframe1;
        private TrussHeadFrame headframe2;

        /// <summary>
        /// The head of the first column, where the haunch under the top plate stands.
        /// </summary>
        public TrussHeadFrame HaunchColumn1 => Column?.FirstOrDefault() is Frame column ? new TrussHeadFrame(column) : null;

        /// <summary>
        /// The colour the connection's back parts (the haunch's bottom plate) are drawn in.
        /// </summary>
        public System.Drawing.Color Background { get; set; } = System.Drawing.Color.White;

        /// <summary>
        /// The plates the trusses' heads bear on above their bottom plates: their edge plates.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate TrussTopPlate1 => EdgePlate1;

        public PartPlatePlateEdgeRectanglePlate TrussTopPlate2 => EdgePlate2;
    }
}
