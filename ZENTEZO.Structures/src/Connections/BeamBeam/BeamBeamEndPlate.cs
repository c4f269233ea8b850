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

        /// <summary>
        /// The secondary beam's end closed by a plate of its end plate defaults, welded all round,
        /// bolted through the main beam, on the main beam's web face where it meets the main beam
        /// between its ends (as on a column's face); the secondary beam cut at the plate.
        /// </summary>
        public override void SetPartsInner()
        {
            EndPlate = new PartPlateFrameEndRectangle("BB-EndPlate", Frame2, Utility.ReferanceSide.H2) { OnColumnFace = FaceOf(Frame1, Frame2) }; parts.Add(EndPlate);
            EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();

            BoltEndPlate = new BoltFrameEndPlate("BB-BoltEndPlate", Frame2, EndPlate); Parts.Add(BoltEndPlate);

            Cut = new CutFrameElementPlane(Frame2, EndPlate, true); Parts.Add(Cut);
        }
        public override void SetDefaults()
        {
        }

    }
}
