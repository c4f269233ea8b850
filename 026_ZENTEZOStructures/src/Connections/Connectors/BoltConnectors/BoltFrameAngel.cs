using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameAngel : BoltLinear
    {
        public BoltFrameAngel()
        {

        }
        /// <summary>
        /// angle2 is optional. ispurlinconnection is passed through to create along with the
        /// angles.
        /// </summary>
        public BoltFrameAngel(Frame frame, PartAngle angle1, PartAngle angle2 = null, bool ispurlinconnection = false)
        {
            create(frame, angle1,angle2, ispurlinconnection);
        }
        #region Properies
        /// <summary>
        /// Always two entries, Angel1 then Angel2. The second entry is null when Angel2 is null, so
        /// callers must check it.
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart => new ConnectionParts.Part[] { Angel1, Angel2 };
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { };
        public Frame Frame { get; set; }
        public PartAngle Angel1 { get; set; }
        public PartAngle Angel2 { get; set; }
        #endregion
        #region Methods
        protected override void createwbolts()
        {
        }
        #endregion
        public override Connections.ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
