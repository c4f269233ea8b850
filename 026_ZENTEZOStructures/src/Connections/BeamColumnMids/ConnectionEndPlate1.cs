using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Beam-to-column joint made of an end plate, its bolts, a cut, three welds (top, mid, bottom),
    /// four corner stiffeners and a left and right web plate, built on the mid-column base type.
    /// </summary>
    public class ConnectionEndPlate1 : ConnectionBeamToColumnMidBase
    {
        public ConnectionEndPlate1()
        {

        }

        private BoltFrameEndPlate boltEndPlate;

        public BoltFrameEndPlate BoltEndPlate
        {
            get { return null; }
            set { }
        }

        private PartPlateFrameEndRectangle endPlate;

        public PartPlateFrameEndRectangle EndPlate
        {
            get { return null; }
            set { }
        }
        private CutFrameElementPlane cut;

        public CutFrameElementPlane Cut
        {
            get { return null; }
            set { }
        }
        private Weld weldTop;

        public Weld WeldTop
        {
            get { return null; }
            set { }
        }

        private Weld weldMid;

        public Weld WeldMid
        {
            get { return null; }
            set { }
        }

        private Weld weldBottom;

        public Weld WeldBottom
        {
            get { return null; }
            set { }
        }
        private PartStiffener stiffnerTopLeft;

        public PartStiffener StiffnerTopleft
        {
            get { return null; }
            set { }
        }

        private PartStiffener stiffnerTopRight;

        public PartStiffener StiffnerTopRight
        {
            get { return null; }
            set { }
        }
        private PartStiffener stiffnerBottomLeft;

        public PartStiffener StiffnerBottomleft
        {
            get { return null; }
            set { }
        }
        private PartStiffener stiffnerBottomRight;

        public PartStiffener StiffnerBottomRight
        {
            get { return null; }
            set { }
        }

        public override void SetPartsInner()
        {


        }
        private WebPlate webPlateLeft;

        public WebPlate WebPlateLeft
        {
            get { return null; }
            set { }
        }
        private WebPlate webPlateRight;

        public WebPlate WebPlateRight
        {
            get { return null; }
            set { }
        }

        public override void SetDefaults()
        {
        }

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {


            return null;
        }

        public override void WriteConnection(StringDataWriter writer)
        {


        }
        /// <summary>
        /// Reads from data beginning at startindex, so the fields this type writes in
        /// WriteConnection must be read back in the same order.
        /// </summary>
        public override void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {


        }
        /// <summary>
        /// Returning true reports this joint as a new-save connection for every instance, whatever
        /// its parts hold.
        /// </summary>
        public override bool IsNewSaveConnection()
        {
            return true;
        }
    }
}
