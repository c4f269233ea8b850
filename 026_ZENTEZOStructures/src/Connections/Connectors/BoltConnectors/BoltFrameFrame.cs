using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Bolt group joining two frames; BoltMainFrame is the main side.
    /// </summary>
    public partial class BoltFrameFrame : BoltLinear
    {
        //İlk profil primary profil olmak zorundadır.
        public BoltFrameFrame()
        {

        }
        public BoltFrameFrame(Frame BoltMainFrame, Frame otherframe)
        {
            create(BoltMainFrame, otherframe);
        }

        #region Properies
        /// <summary>
        /// Always a fresh empty array, never null, so callers can enumerate it without a check.
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { };
        public Frame BoltMainFrame { get; set; }
        public Frame OtherFrame { get; set; }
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
