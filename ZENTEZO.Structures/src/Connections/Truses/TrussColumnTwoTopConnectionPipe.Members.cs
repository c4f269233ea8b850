using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnectionPipe
    {
        /// <summary>
        /// The truss top chord welded to the bottom plates.
        /// </summary>
        public Frame Beam3 { get; set; }

        /// <summary>
        /// Height of the column section, and the distance of the bottom plates from the column's
        /// bottom flange edge.
        /// </summary>
        public float ColumnSectionHeight { get; set; }
        public float DistanceToBottonFlangeEdge { get; set; }

        /// <summary>
        /// Bolts between the column and the top plate.
        /// </summary>
        public BoltAssemblyLayout ColumntoTopPlateBolt { get; } = new BoltAssemblyLayout();

        /// <summary>
        /// The welds between the chord and its plates.
        /// </summary>
        public List<Weld> MainWelds { get; } = new List<Weld>();
    }

    /// <summary>
    /// Welds a member to its two flange plates.
    /// </summary>
    public class MuchoWeldModel
    {
        public MuchoWeldModel(Connection connection, Frame frame, WeldType weldtype)
        {
            Connection = connection;
            Frame = frame;
            WeldType = weldtype;
        }

        public Connection Connection { get; }
        public Frame Frame { get; }
        public WeldType WeldType { get; }
        public ConnectionParts.Part WeldFlange1 { get; set; }
        public ConnectionParts.Part WeldFlange2 { get; set; }
        public float Thickness { get; set; }
        public float Width { get; set; }

        /// <summary>
        /// The weld of the member to its first flange plate, sized by Thickness.
        /// </summary>
        public Weld CreatePartWeld()
        {
            return new Weld(Frame, WeldFlange1 as Models.IContainModel)
            {
                WeldType1 = WeldType,
                FilletSizeValue = Thickness,
                FilletSizeFixed = true,
            };
        }
    }
}
