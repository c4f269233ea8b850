using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Beam-to-beam connection made of a rectangular end plate, its bolt group and a planar cut on
    /// a frame element.
    /// </summary>
    public class BeamBeamEndPlate : BeamBeamConnection
    {
        public BeamBeamEndPlate()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public BoltFrameEndPlate BoltEndPlate { get; set; }
        public CutFrameElementPlane Cut { get; set; }

        public override void SetPartsInner()
        {
        }
        public override void SetDefaults()
        {
        }

    }
}
