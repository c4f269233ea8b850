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
        /// Registers the detail on the column and lays its top plate.
        /// </summary>
        public void CreateDetail(SteelColumn frame)
        {

            ParentFrame=frame;
            IConnectionUpdate();
        }

        public SteelColumn ParentFrame { get => ParentElement as SteelColumn; set => ParentElement = value; }
        public PartPlateFrameEndRadial ColumnTopPlate { get; set; }
        public CutFrameEndGeneral ColumnCut { get; set; }




        /// <summary>
        /// The column's top closed by a radial plate 20 mm thick (as the rectangular top plate),
        /// in the model's unit (by the column's structure's LengthScale, mm when it has none),
        /// across the section's diagonal (its hull) widened by a tenth, as the pipe splices'
        /// radial end plates.
        /// </summary>
        public override void SetPartsInner()
        {
            ColumnTopPlate = new PartPlateFrameEndRadial(ParentFrame, false) { Thickness = (float)(0.02 / (ParentFrame.Structure?.LengthScale ?? 0.001)), R = (float)System.Math.Sqrt(ParentFrame.Height * ParentFrame.Height + ParentFrame.Width * ParentFrame.Width) * 1.1f / 2 };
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
