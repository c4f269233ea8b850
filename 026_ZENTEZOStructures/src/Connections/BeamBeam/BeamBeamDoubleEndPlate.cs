using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Two-sided end-plate type. It holds EndPlate1 and EndPlate2 with a single Bolt property.
    /// </summary>
    public class BeamBeamDoubleEndPlate : BeamBeamDoubleConnection
    {
        public BeamBeamDoubleEndPlate() :base()
        {
            
        }


        public PartPlateFrameEndRectangle EndPlate1
        {
            get;set;
        }

        public PartPlateFrameEndRectangle EndPlate2
        {
            get; set;
        }

        public BoltFrameEndPlate Bolt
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
        /// This returns an info object that wraps a null FemContact, rather than null itself.
        /// Callers get a non-null result that carries no contact.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            FemContact connection = null;
            return new ConnectionFemModelInfo(connection);

        }
        #endregion
    }
}
