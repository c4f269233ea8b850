using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Details
{
    public class ColumnTopPlateRadialDetail:Detail
    {
        public ColumnTopPlateRadialDetail() { }
        /// <summary>
        /// Sets only ParentFrame. ColumnTopPlate and ColumnCut stay as they were.
        /// </summary>
        public void CreateDetail(SteelColumn frame)
        {

            ParentFrame=frame;
        }

        public SteelColumn ParentFrame { get; set; }
        public PartPlateFrameEndRadial ColumnTopPlate { get; set; }
        public CutFrameEndGeneral ColumnCut { get; set; }




        public override void SetPartsInner()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }


        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns an empty array, not null.
            return new ConnectionCreaterParameterBase[] { };
        }

        public override void CreateSampleConnection()
        {
            // Reuses ParentFrame, so it must already be set. The plate is updated before bolts are
            // added, and parts are set last.
            CreateDetail(ParentFrame);
            UpdatePlate();
            // Fixed sample pattern: 2 by 2 bolts, spaced 200 each way, diameter 24, four bolts in
            // total.
            AddBolts(new ArrayXY() { XCountBolt = 2, XDistanceBolt = 200, YCountBolt = 2, YDistanceBolt = 200, Diameter = 24 });
            SetPartsInner();
        }
    }
}
