using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// Beam-to-beam connection: each beam ends in its own rectangular end plate, and one bolt group
    /// clamps the two plates together.
    /// </summary>
    public class ConnectionEndPlateEndPlate : ConnectionDoubleBeamColumnBase
    {
        public ConnectionEndPlateEndPlate():base( )
        {
     
           
        }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle EndPlate1
        {
            get { return null; }
            set { }
        }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle EndPlate2
        {
            get { return null; }
            set { }
        }
        public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate Bolt
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// endPlate1 and endPlate2 back the EndPlate1 and EndPlate2 properties.
        /// </summary>
        ConnectionParts.EndPlate.PartPlateFrameEndRectangle endPlate1;
        ConnectionParts.EndPlate.PartPlateFrameEndRectangle endPlate2;
        /// <summary>
        /// A single bolt group passes through both end plates.
        /// </summary>
        ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate bolt;
        /// <summary>
        /// Two plane cuts, cut and cut2, are held alongside the two end plates.
        /// </summary>
        ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane cut;
        ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane cut2;

        public override void SetPartsInner()
        {
        }

        public override void SetDefaults()
        {
          
        }
    }
}
