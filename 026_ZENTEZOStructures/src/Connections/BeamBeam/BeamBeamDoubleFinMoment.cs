using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using static OpenTK.Graphics.OpenGL.GL;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Two-sided fin-plate moment type. It holds two shear plates, a single Bolt property and a top
    /// splice plate.
    /// </summary>
    public class BeamBeamDoubleFinMoment: BeamBeamDoubleConnection
    {
        public BeamBeamDoubleFinMoment():base()
        {
            
        }


        public PartShearPlate ShearPlate1
        {
            get; set;
        }

        public PartShearPlate ShearPlate2
        {
            get; set;
        }

        public BoltFrameEndPlate Bolt
        {
            get; set;
        }

        public SplicePlate PlateTop
        {
            get; set;
        }

        
        public override void SetPartsInner()
        {
            
        }


        public override void SetDefaults()
        {
           
        }

        #region femModel
        /// <summary>
        /// This returns null, the same as the BeamBeamDoubleConnection version it overrides.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
        #endregion
    }
}
