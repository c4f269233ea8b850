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

        /// <summary>
        /// Lays the anchors on their column base's plate: the pattern about the column axis in the
        /// plate's mid plane, x along the plate's height and y along its width; where no R is set,
        /// on the circle through the middle of their band round the column's end cut (Margin
        /// then Thickness, as the plate is widened by them).
        /// </summary>
        protected override void CreateInner()
        {
            var plate = (ParentConnection as Foundations.ConnectionCFCircleBase)?.BasePlate;
            if (plate?.PlatePoints == null || plate.PlatePoints.Length == 0)
                return;
            Position = ((ConnectionParts.BaseParts.PartPlate)plate).Position;
            Plane1 = new ZENTEZO.Graphics.PlaneD(Position, plate.MainDirection);
            Plane2 = new ZENTEZO.Graphics.PlaneD(Position, plate.TopDirection);
            var cut = ColumnCut?.GetRectProperties();
            if (R == 0 && cut != null)
                R = System.Math.Max(cut.Top - cut.Bottom, cut.Right - cut.Left) / 2 + Margin + Thickness / 2;
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }
}
