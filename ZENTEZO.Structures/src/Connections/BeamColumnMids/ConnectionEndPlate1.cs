/*
 * Builds a beam-to-column connection from an end plate on the column face, bolts through the beam
 * flange and that plate, three welds, two column web plates and four stiffeners. Each part sits in
 * a property with a plain setter, so other code may replace it. SetPartsInner rebuilds the parts
 * from the flanges the base class supplies. It has to build the end plate before the bolts and
 * welds, because both are made from it. The FEM model info is the base class's, unchanged.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionEndPlate1 : ConnectionBeamToColumnMidBase
    {
        public ConnectionEndPlate1()
        {

        }

        private BoltFrameEndPlate boltEndPlate;

        public BoltFrameEndPlate BoltEndPlate
        {
            get { return boltEndPlate; }
            set { boltEndPlate = value; }
        }

        private PartPlateFrameEndRectangle endPlate;

        public PartPlateFrameEndRectangle EndPlate
        {
            get { return endPlate; }
            set { endPlate = value; }
        }
        /// <summary>
        /// Filled through the out argument in SetPartsInner, which writes this backing field
        /// directly, so the Cut setter is not run.
        /// </summary>
        private CutFrameElementPlane cut;

        public CutFrameElementPlane Cut
        {
            get { return cut; }
            set { cut = value; }
        }
        private Weld weldTop;

        public Weld WeldTop
        {
            get { return weldTop; }
            set { weldTop = value; }
        }

        private Weld weldMid;

        public Weld WeldMid
        {
            get { return weldMid; }
            set { weldMid = value; }
        }

        private Weld weldBottom;

        public Weld WeldBottom
        {
            get { return weldBottom; }
            set { weldBottom = value; }
        }
        private PartStiffener stiffnerTopLeft;

        public PartStiffener StiffnerTopleft
        {
            get { return stiffnerTopLeft; }
            set { stiffnerTopLeft = value; }
        }

        private PartStiffener stiffnerTopRight;

        public PartStiffener StiffnerTopRight
        {
            get { return stiffnerTopRight; }
            set { stiffnerTopRight = value; }
        }
        private PartStiffener stiffnerBottomLeft;

        public PartStiffener StiffnerBottomleft
        {
            get { return stiffnerBottomLeft; }
            set { stiffnerBottomLeft = value; }
        }
        private PartStiffener stiffnerBottomRight;

        public PartStiffener StiffnerBottomRight
        {
            get { return stiffnerBottomRight; }
            set { stiffnerBottomRight = value; }
        }

        public override void SetPartsInner()
        {
            // With either flange missing, nothing is built and parts from any earlier call are
            // left as they were.
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            // The end plate on the column's face, the beam cut at it, its bolts (as
            // ConnectionColumnToBeam1's) and its welds; the column's web plates with their
            // stiffeners at the beam's flanges (as ConnectionHaunch's).
            EndPlate = CreateEndPlateOnColumn("EP1.EndPlate", out cut);
            BoltEndPlate = new BoltFrameEndPlate("EP1.BoltEndPlate", FlangeBeam, EndPlate);
            (WeldTop, WeldMid, WeldBottom) = WeldBeamTo(EndPlate);
            (WebPlateLeft, WebPlateRight) = CreateWebPlates();
            (StiffnerTopleft, StiffnerTopRight) = (CreateStiffener(true, true), CreateStiffener(true, false));
            (StiffnerBottomleft, StiffnerBottomRight) = (CreateStiffener(false, true), CreateStiffener(false, false));
        }
        private WebPlate webPlateLeft;

        public WebPlate WebPlateLeft
        {
            get { return webPlateLeft; }
            set { webPlateLeft = value; }
        }
        private WebPlate webPlateRight;

        public WebPlate WebPlateRight
        {
            get { return webPlateRight; }
            set { webPlateRight = value; }
        }

        public override void SetDefaults()
        {
        }

        /// <summary>
        /// Adds nothing to what the base class builds.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {


            return base.GetFemModelInfoInner();
        }

        public override void WriteConnection(StringDataWriter writer)
        {


        }
        public override void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {


        }
        /// <summary>
        /// Returns true for every instance, whatever its parts.
        /// </summary>
        public override bool IsNewSaveConnection()
        {
            return true;
        }
    }
}
