using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// Double beam-to-column connection built from four clip angles, a left and right angle for
    /// each beam, and four frame-angle bolt groups, two on the webs and two on the main member.
    /// </summary>
    public class ConnectionAngelAngel : ConnectionDoubleBeamColumnBase
    {
        #region Properties

        public PartClipAngle angel1left { get; set; }

        public PartClipAngle angel1right { get; set; }

        public PartClipAngle angel2left { get; set; }

        public PartClipAngle angel2right { get; set; }

        public BoltFrameAngel bolt_gövde1 { get; set; }

        public BoltFrameAngel bolt_gövde2 { get; set; }

        public BoltFrameAngel bolt_gövde_ana1 { get; set; }

        public BoltFrameAngel bolt_gövde_ana2 { get; set; }
        #endregion
        #region Methods

#pragma warning disable 1591

        public ConnectionAngelAngel() : base()
        {

        }
        public override void SetPartsInner()
        {

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            
        }

        public override void SetDefaults()
        { 

        }

#pragma warning restore 1591

        #endregion
        /// <summary>
        /// Angles on the beams' webs join them pinned.
        /// </summary>
        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelmafsallı();
        }
    }
}
