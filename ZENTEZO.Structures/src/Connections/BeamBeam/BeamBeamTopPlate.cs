/*
 * Joins a main beam to one secondary beam without parts, defaults or constraints, keeping the
 * rigid FEM model inherited from BeamBeamConnection.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using static OpenTK.Graphics.OpenGL.GL;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamTopPlate: BeamBeamConnection
    {
        public BeamBeamTopPlate():base()
        {
            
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


        /// <summary>
        /// Without a base call, neither the Connection sample step nor the beam-end check runs for
        /// this joint.
        /// </summary>
        public override void CreateSampleConnection()
        {
            
        }
    }
}
