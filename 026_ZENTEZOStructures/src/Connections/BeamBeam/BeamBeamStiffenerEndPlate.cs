using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;
using static OpenTK.Input.GamePadState;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Stiffened end-plate type. It holds two rectangular frame-end plates (EndPlate and
    /// EndPlateMainFull), one BoltFrameEndPlate bolt group and one plane cut, on top of the beams
    /// from BeamBeamConnection.
    /// </summary>
    public class BeamBeamStiffenerEndPlate: BeamBeamConnection
    {
        public BeamBeamStiffenerEndPlate():base()
        {
            
        }

        public PartPlateFrameEndRectangle EndPlate
        {
            get;set;
        }

        public PartPlateFrameEndRectangle EndPlateMainFull
        {
            get; set;
        }

        public BoltFrameEndPlate BoltEndPlate
        {
            get; set;
        }

        public CutFrameElementPlane Cut
        {
            get; set;
        }
        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {


        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
    }
}
