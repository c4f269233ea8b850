
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using static OpenTK.Graphics.OpenGL.GL;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;


namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Fin-plate type with a full-depth shear plate. It pairs with the BoltFrameShearPlateFull bolt
    /// kind rather than BoltFrameShearPlate, and adds one plane cut and the Ofset value.
    /// </summary>
    public class BeamBeamFinPlateFull: BeamBeamConnection
    {
        public BeamBeamFinPlateFull():base()
        {
            
        }

        public float Ofset
        {
            get; set;
        }

        public CutFrameElementPlane Cut
        {
            get; set;
        }


        public BoltFrameShearPlateFull BoltWeb
        {
            get; set;
        }
        public PartShearPlateFullDepth ShearPlate
        {
            get; set;
        }
        
        



        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {

        }


    }
}
