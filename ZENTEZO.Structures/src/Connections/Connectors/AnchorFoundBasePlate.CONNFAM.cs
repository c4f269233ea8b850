using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Members the steel-to-concrete connections use on their anchors.
    public partial class AnchorFoundBasePlate
    {
        /// <summary>
        /// Takes the other anchor group's sizing values (column flange thickness, smallest
        /// column and edge sizes, circle radius).
        /// </summary>
        public void SetData(AnchorFoundBasePlate other)
        {
            ColumnFlangeThickness = other.ColumnFlangeThickness;
            ColumnMinSize = other.ColumnMinSize;
            CycleRadius = other.CycleRadius;
            EdgeMinSize = other.EdgeMinSize;
        }

        /// <summary>
        /// The plates the anchors go through (slot 0: the base plate).
        /// </summary>
        public PartPlate[] Plates { get; private set; } = new PartPlate[5];

        /// <summary>
        /// Start offsets of the anchor group on its plate.
        /// </summary>
        public PlatePositions PlatePosition { get; } = new PlatePositions();

        /// <summary>
        /// Direction the anchors point to.
        /// </summary>
        public ConnectionDirection3D AnchorDirection { get; set; }

        /// <summary>
        /// The concrete the anchors are set in, as the finite-element model takes it.
        /// </summary>
        public FemModels.FemAnchorConcreteModel GetAnchorConcretPart()
        {
            return new FemModels.FemAnchorConcreteModel(this);
        }

        /// <summary>
        /// The part the anchors' plate is welded to (their plate).
        /// </summary>
        public ConnectionParts.Part GetWeldPart()
        {
            return Plates[0];
        }

        /// <summary>
        /// Thickness of the plates the anchors hold down (their grip).
        /// </summary>
        public float Thickness { get; set; }

        /// <summary>
        /// A copy of the anchor group (CreateCopy) going through the same plates, slot by slot.
        /// </summary>
        public T Clone<T>() where T : AnchorFoundBasePlate
        {
            var copy = (T)CreateCopy();
            copy.Plates = (PartPlate[])Plates.Clone();
            copy.Thickness = Thickness;
            return copy;
        }
    }
}
