using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCFBox
    {
        /// <summary>
        /// The parts welded together at the column's foot: the base plate, the anchors' weld part
        /// and the anchor plate.
        /// </summary>
        public FoundationWeld Weld { get; set; }

        /// <summary>
        /// The size of the welds of the base: TypeA is the fillet weld of the column.
        /// </summary>
        public new ColumnBaseWeldSizes Welds { get; } = new ColumnBaseWeldSizes();

        /// <summary>
        /// The four gusset plates on the base plate, laid by CreateGussetPlate.
        /// </summary>
        public PartBasePlateboxGusset[] GussetPlates { get; } = new PartBasePlateboxGusset[4];
    }
}
