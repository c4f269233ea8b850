/*
 * Builds the parts of the welded end-plate beam-to-column connection. SetPartsInner gets a single
 * end plate, a plane cut and three welds from the base class, with no bolts and no second plate.
 * It then places a web shear plate and two full-depth plates on that end plate. Sample creation,
 * defaults and constraint feedback are empty here, and the analysis model is left to the base
 * class.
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
    public class ConnectionWeakDirEndPlateWelded : ConnectionBeamToColumnMidBase
    {
        private PartPlateFrameEndRectangle endPlate;
        private PartShearPlate webshear;
        private ConnectionCuts.CutFrameElementPlane cut;
        private Weld weldTop;
        private Weld weldMid;
        private Weld weldBottom;
        internal float b;
        private PartShearPlateFullDepth topplate;
        private PartShearPlateFullDepth bottomplate;

        private ConnectionCuts.CutElements.CutMain maincutinfo;


        public ConnectionWeakDirEndPlateWelded()
        {

        }

        public override void CreateSampleConnection()
        {

        }

        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public ConnectionCuts.CutFrameElementPlane Cut { get; set; }
        public Weld WeldTop { get; set; }
        public Weld WeldMid { get; set; }
        public Weld WeldBottom { get; set; }
        public float B { get; set; }

        public override void SetPartsInner()
        {
            // If either flange is null, nothing is built and earlier property values stay as they
            // were.
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            // The parts it names as ConnectionWeakDirAlınWelded's, and its web shear plate and full
            // depth plates over and under the beam of ConnectionShear's sizes on the end plate.
            EndPlate = CreateWebEndPlate("WDEW", false, out _, out _, out var cut, out var welds);
            // With the flag false, the second-plate and bolt outputs are discarded. The plates are
            // positioned using the end plate's thickness alone, e.g. 20, where the bolted variant
            // adds the second plate's thickness.
            Cut = cut;
            (WeldTop, WeldMid, WeldBottom) = welds;
            (webshear, topplate, bottomplate) = CreatePlatesOnEndPlate("WDEW", EndPlate, EndPlate.Thickness);
        }

        /// <summary>
        /// No constraint feedback is produced.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        /// <summary>
        /// No defaults are set here.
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
