using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnection2
    {
        /// <summary>
        /// The cuts of the two columns' tops, side 1 and side 2.
        /// </summary>
        public CutFrame ColumnCut1 { get; set; }
        public CutFrame ColumnCut2 { get; set; }

        /// <summary>
        /// The cuts at the bottom of the brace plates, side 1 and side 2.
        /// </summary>
        public CutElement BottomCut1 { get; set; }
        public CutElement BottomCut2 { get; set; }
    }
}
