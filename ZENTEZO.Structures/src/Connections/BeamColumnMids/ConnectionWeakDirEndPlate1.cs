/*
 * Builds the parts of a bolted end-plate beam-to-column connection. SetPartsInner asks the base
 * class for an end plate, a second plate, a bolt set, a plane cut and three welds, and stores them
 * in the public properties. It then places a web shear plate and two full-depth plates against
 * that end plate. Sample creation, defaults and constraint feedback are empty here, and the
 * analysis model is left to the base class.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;


namespace ZENTEZO.Structures.Connections.BeamColumnMids

{
    public class ConnectionWeakDirEndPlate1 : ConnectionBeamToColumnMidBase
    {
        private BoltFrameEndPlate boltEndPlate;
        private PartPlateFrameEndRectangle endPlate;
        private PartPlateFrameEndRectangle endPlateMain;
        private PartShearPlate webshear;
        private ConnectionCuts.CutFrameElementPlane cut;
        private Weld weldTop;
        private Weld weldMid;
        private Weld weldBottom;
        internal float b;
        private PartShearPlateFullDepth topplate;
        private PartShearPlateFullDepth bottomplate;

        private ConnectionCuts.CutElements.CutMain maincutinfo;


        public ConnectionWeakDirEndPlate1()
        {

        }

        /// <summary>
        /// Left empty, so no sample geometry is created.
        /// </summary>
        public override void CreateSampleConnection()
        {

        }

        public BoltFrameEndPlate BoltEndPlate { get; set; }
        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public PartPlateFrameEndRectangle EndPlateMain { get; set; }
        public ConnectionCuts.CutFrameElementPlane Cut { get; set; }
        public Weld WeldTop { get; set; }
        public Weld WeldMid { get; set; }
        public Weld WeldBottom { get; set; }
        public float B { get; set; }

        public override void SetPartsInner()
        {
            // Both flanges must be present; if either is null no parts are built and the
            // properties keep whatever they held before.
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            // The parts it names as ConnectionWeakDirAlın1's, and its web shear plate and full
            // depth plates over and under the beam of ConnectionShear's sizes on the end plate.
            EndPlate = CreateWebEndPlate("WDE1", true, out var main, out var bolts, out var cut, out var welds);
            (EndPlateMain, BoltEndPlate, Cut) = (main, bolts, cut);
            (WeldTop, WeldMid, WeldBottom) = welds;
            (webshear, topplate, bottomplate) = CreatePlatesOnEndPlate("WDE1", EndPlate, EndPlate.Thickness + main.Thickness);
        }

        /// <summary>
        /// No constraint feedback is produced for this connection.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        /// <summary>
        /// No defaults are set; values come only from SetPartsInner.
        /// </summary>
        public override void SetDefaults()
        {

        }

        /// <summary>
        /// The beam held rigidly to the column (ConnectionBeamToColumnMidBase's).
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }

    }
}
