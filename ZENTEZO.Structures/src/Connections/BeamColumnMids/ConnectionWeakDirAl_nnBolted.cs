/*
 * Builds the bolted variant of the web end-plate connection: it calls the base class's
 * CreateWebEndPlate with the "WD1" key and true, and keeps every output, storing the end plate,
 * main plate, bolts, cut and the three welds on its properties. It differs from the welded variant
 * in that flag and in keeping the main plate and bolts.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.FemModels;
using System.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionWeakDirAlın1 : ConnectionBeamToColumnMidBase
    {
        public ConnectionWeakDirAlın1() : base()
        {

        }

        public override void CreateSampleConnection()
        {
        }

        #region Parts
        public BoltFrameEndPlate BoltEndPlate { get; set; }
        public PartPlateFrameEndRectangle EndPlate { get; set; }

        public PartPlateFrameEndRectangle EndPlateMain { get; set; }


        public CutFrameElementPlane Cut { get; set; }

        public Weld WeldTop { get; set; }
        public Weld WeldMid { get; set; }
        public Weld WeldBottom { get; set; }

        #region Inputs
        public float B { get; set; }
        #endregion

        public override void SetPartsInner()
        {
            // Returning early builds nothing and leaves every part property as it was before the
            // call.
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            EndPlate = CreateWebEndPlate("WD1", true, out var main, out var bolts, out var cut, out var welds);
            (EndPlateMain, BoltEndPlate, Cut) = (main, bolts, cut);
            (WeldTop, WeldMid, WeldBottom) = welds;
        }




        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        public override void SetDefaults()
        {

        }

        /// <summary>
        /// The beam held rigidly to the column (ConnectionBeamToColumnMidBase's).
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return base.GetFemModelInfoInner();
        }
        #endregion

    }
}
