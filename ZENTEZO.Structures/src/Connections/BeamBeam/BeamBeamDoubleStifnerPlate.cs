/*
 * Joins a main beam to two secondary beams with no parts of its own: its overrides add no parts,
 * defaults or constraints, Cut and Cut2 are not set here, and the rigid FEM model of
 * BeamBeamDoubleConnection is kept.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamDoubleStifnerPlate: BeamBeamDoubleConnection
    {
        public BeamBeamDoubleStifnerPlate():base()
        {
            
        }


        public CutFrameElementPlane Cut
        {
            get; set;
        }
        public CutFrameElementPlane Cut2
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
        /// Overriding without a base call also drops the double joint's end check.
        /// </summary>
        public override void CreateSampleConnection()
        {
            
        }
    }
}
