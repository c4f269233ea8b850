namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCFHac
    {
        /// <summary>
        /// The side plates along the column's web, made by SetPartsInner.
        /// </summary>
        public ConnectionParts.PlatesBase.InnerGeneralPlate[] SidePlates { get; set; }

        /// <summary>
        /// The size of the welds of the base: TypeA is the fillet weld of the column and its side
        /// plates (WeldSizes is that weld).
        /// </summary>
        public new ColumnBaseWeldSizes Welds { get; } = new ColumnBaseWeldSizes();

        public ColumnBaseWeldSize WeldSizes => Welds.TypeA;

        /// <summary>
        /// Margin added to the side plates' thickness and offset steps, and the gap left under the
        /// side plates above the base plate.
        /// </summary>
        public float firstMargin { get; set; }

        public float gapdis { get; set; }

        /// <summary>
        /// The connection a property preview copies this connection's properties to.
        /// </summary>
        internal StructureBaseElement previewpropertycopyobject { get; set; }
    }

    /// <summary>
    /// Weld sizes of a column base.
    /// </summary>
    public class ColumnBaseWeldSizes
    {
        public ColumnBaseWeldSize TypeA { get; } = new ColumnBaseWeldSize { Leg = 6 };
    }

    /// <summary>
    /// A fillet weld size: its leg.
    /// </summary>
    public class ColumnBaseWeldSize
    {
        public float Leg { get; set; }
    }
}
