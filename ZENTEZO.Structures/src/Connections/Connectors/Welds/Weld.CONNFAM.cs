using ZENTEZO.Structures.Connections.BeamColumnMids;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Part of a member's section a weld is laid on.
    /// </summary>
    public enum ElementPart
    {
        Flange,
        Web,
    }

    // Members the beam-to-column connections use on their welds.
    public partial class Weld
    {
        /// <summary>
        /// A weld numbered within its connection.
        /// </summary>
        public Weld(int partnumber, DetailBase connection) : this()
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// Section part the weld is laid on, and where across the gap it sits.
        /// </summary>
        public ElementPart ElementPart { get; set; }

        public WeldGap Gap { get; set; }

        public void Set(ElementPart part, WeldGap gap)
        {
            ElementPart = part;
            Gap = gap;
            Update();
        }
    }
}
