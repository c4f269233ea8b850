/*
 * Joins a main beam to one secondary beam with no parts of its own: its overrides add nothing, Cut
 * is not set here, and the rigid FEM model of BeamBeamConnection is kept.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamStifnerPlate: BeamBeamConnection
    {
        public BeamBeamStifnerPlate():base()
        {
            
        }


        public CutFrameElementPlane Cut
        {
            get; set;
        }

       
        public override void SetPartsInner()
        {

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            
        }


        public override void SetDefaults()
        {
           
        }



        /// <summary>
        /// Not calling the base skips the Connection sample step and the beam-end check.
        /// </summary>
        public override void CreateSampleConnection()
        {

            
        }
    }
}
