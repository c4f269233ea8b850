using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Members the column base connections use on their radial anchors.
    public partial class AnchorFoundBasePlateCircle
    {
        /// <summary>
        /// Where the anchors are, relative to the column axis.
        /// </summary>
        public Foundations.Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }

        /// <summary>
        /// The column end cut the anchors are laid around.
        /// </summary>
        public CutFrameElementPlane ColumnCut { get; private set; }

        public void SetFromColumnCut(CutFrameElementPlane cut)
        {
            ColumnCut = cut;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }
    }
}
