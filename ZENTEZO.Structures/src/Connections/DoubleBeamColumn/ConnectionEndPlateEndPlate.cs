/*
 * Builds a connection of two beams meeting a column through end plates. SetPartsInner makes one
 * rectangular end plate per beam, defaults it and its weld, trims each beam back to its plate,
 * then adds one bolt group through both plates. Every part goes into Parts as soon as it exists.
 * The properties give access to the plates and the bolt.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    public class ConnectionEndPlateEndPlate : ConnectionDoubleBeamColumnBase
    {
        public ConnectionEndPlateEndPlate():base( )
        {
     
           
        }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle EndPlate1
        {
            get { return endPlate1; }
            set { endPlate1 = value; }
        }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle EndPlate2
        {
            get { return endPlate2; }
            set { endPlate2 = value; }
        }
        public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate Bolt
        {
            get { return bolt; }
            set { bolt = value; }
        }

        ConnectionParts.EndPlate.PartPlateFrameEndRectangle endPlate1;
        ConnectionParts.EndPlate.PartPlateFrameEndRectangle endPlate2;
        ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate bolt;
        /// <summary>
        /// The beam cuts have no properties, so they are reached only through Parts.
        /// </summary>
        ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane cut;
        ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane cut2;

        /// <summary>
        /// Each beam's end closed by a plate of its end plate defaults, welded all round, on the
        /// column's face on its side, the beam cut back to its plate; the bolts through both plates.
        /// </summary>
        public override void SetPartsInner()
        {
            // OnColumnFace is set in the initializer, so the column is in place before SetDefault
            // runs on the next line.
            endPlate1 = new ConnectionParts.EndPlate.PartPlateFrameEndRectangle("DBC-EndPlate1", Beam1, Utility.ReferanceSide.H2) { OnColumnFace = Column }; Parts.Add(endPlate1);
            endPlate1.SetDefault(); endPlate1.Weld21.SetDefault();
            endPlate2 = new ConnectionParts.EndPlate.PartPlateFrameEndRectangle("DBC-EndPlate2", Beam2, Utility.ReferanceSide.H2) { OnColumnFace = Column }; Parts.Add(endPlate2);
            endPlate2.SetDefault(); endPlate2.Weld21.SetDefault();
            // Each cut takes its beam's plate, so both plates must exist before the cuts are made.
            cut = new ConnectionCuts.CutFrameElementPlane(Beam1, endPlate1, true); Parts.Add(cut);
            cut2 = new ConnectionCuts.CutFrameElementPlane(Beam2, endPlate2, true); Parts.Add(cut2);
            // The bolt takes Beam1 and both plates, which is why it comes last.
            bolt = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate(Beam1, endPlate1, endPlate2) { Name = "DBC-Bolt" }; Parts.Add(bolt);
        }

        public override void SetDefaults()
        {
          
        }
    }
}
