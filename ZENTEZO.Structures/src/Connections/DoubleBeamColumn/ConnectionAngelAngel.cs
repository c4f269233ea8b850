/*
 * Builds a double-beam-to-column connection from four clip angles, two per beam on the two sides
 * of its web, and four bolt groups. Each beam gets one group through its web and both of its
 * angles, and one group joining the same two angles to the column. SetPartsInner creates every
 * angle before any bolt group, because each group is built from its pair of angles, and it
 * registers all eight parts in Parts. For the FEM model the joint is reported as pinned.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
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
        /// <summary>
        /// Each beam held by a clip angle on each side of its web (of the beam-to-beam angles'
        /// sizes), bolted through its web and to the column.
        /// </summary>
        public override void SetPartsInner()
        {
            // Each angle is added to Parts by the helper as it is made, so all four angles come
            // before the bolt groups in Parts.
            angel1left = angle("DBC-Angel1Left", Beam1, Utility.ReferanceSide.web1_H1);
            angel1right = angle("DBC-Angel1Right", Beam1, Utility.ReferanceSide.web2_H1);
            angel2left = angle("DBC-Angel2Left", Beam2, Utility.ReferanceSide.web1_H1);
            angel2right = angle("DBC-Angel2Right", Beam2, Utility.ReferanceSide.web2_H1);
            bolt_gövde1 = new BoltFrameAngel(Beam1, angel1left, angel1right); Parts.Add(bolt_gövde1);
            bolt_gövde2 = new BoltFrameAngel(Beam2, angel2left, angel2right); Parts.Add(bolt_gövde2);
            // The column groups reuse the angle pairs given to the web groups, so every angle
            // carries one web group and one column group.
            bolt_gövde_ana1 = new BoltFrameAngel(Column, angel1left, angel1right); Parts.Add(bolt_gövde_ana1);
            bolt_gövde_ana2 = new BoltFrameAngel(Column, angel2left, angel2right); Parts.Add(bolt_gövde_ana2);
        }

        /// <summary>
        /// Makes the angle through PartClipAngle.OnWeb and adds it to Parts before returning it, so
        /// the caller only needs to keep the reference.
        /// </summary>
        private PartClipAngle angle(string name, ZENTEZO.Structures.StructureElements.Frames.SteelBeam beam, Utility.ReferanceSide side)
        {
            var angle = PartClipAngle.OnWeb(name, beam, side);
            Parts.Add(angle);
            return angle;
        }

        /// <summary>
        /// This override is empty, so any constraint feedback passed to this connection changes
        /// nothing.
        /// </summary>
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
