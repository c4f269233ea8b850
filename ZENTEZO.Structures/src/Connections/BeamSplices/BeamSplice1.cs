using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Splice of two collinear frames using four splice plates, one on each flange's face and one
    /// on each face of the web. All plate sizes come from Beam1's section only.
    /// </summary>
    public class BeamSplice1 : BeamSpliceBase
    {

        public SplicePlate PlateTop
        {
            get;
            set;
        }
        public SplicePlate PlateBottom
        {
            get;
            set;
        }
        public SplicePlate PlateRight
        {
            get;
            set;
        }
        public SplicePlate PlateLeft
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltTop1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltTop2
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltBottom1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltBottom2
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltWeb1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltWeb2
        {
            get;
            set;
        }


        public override void SetPartsInner()
        {


            (PlateTop, PlateBottom, PlateRight, PlateLeft) = SplicePlates(PlateTop, PlateBottom, PlateRight, PlateLeft);
            // The bolt groups through the plates on each side of the joint, the web's through
            // both web plates.
            BoltTop1 = bolts(PlateTop, null, true); BoltTop2 = bolts(PlateTop, null, false);
            BoltBottom1 = bolts(PlateBottom, null, true); BoltBottom2 = bolts(PlateBottom, null, false);
            BoltWeb1 = bolts(PlateRight, PlateLeft, true); BoltWeb2 = bolts(PlateRight, PlateLeft, false);



        }

        public override void SetDefaults()
        {



        }

        /// <summary>
        /// The bolts through the plates on the second beam's side of the joint (else the first's):
        /// two rows of two, the first row the plate's edge distance in from its end there, the
        /// rows and lines as far apart as the plate's width less its two edge distances (those
        /// the plate holds).
        /// </summary>
        BoltFrameSplicePlate bolts(SplicePlate plate, SplicePlate plate2, bool secondbeam)
        {
            var bolt = new BoltFrameSplicePlate(Beam1, plate, plate2);
            var layout = bolt.Bolt_PositionsOnPlane;
            layout.Row = layout.Column = 2;
            layout.HorizontalRightEdge = plate.EdgeDistance2;
            layout.FirstColumnSeparation = plate.B - 2 * plate.EdgeDistance2;
            layout.VerticalTopDistance = secondbeam ? plate.EdgeDistance1 : plate.HLeftAndRight - plate.EdgeDistance1;
            return bolt;
        }
    }
}
