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

      
        /// <summary>
        /// Each secondary beam's end closed by a plate of its end plate defaults, welded all
        /// round, on the main beam's web face where it meets the main beam between its ends; the
        /// bolts through both plates.
        /// </summary>
        public override void SetPartsInner()
        {
            EndPlate1 = new PartPlateFrameEndRectangle("BB-EndPlate1", SubBeam1, Utility.ReferanceSide.H2) { OnColumnFace = BeamBeamConnection.FaceOf(MainBeam, SubBeam1) }; parts.Add(EndPlate1);
            EndPlate1.SetDefault(); EndPlate1.Weld21.SetDefault();
            EndPlate2 = new PartPlateFrameEndRectangle("BB-EndPlate2", SubBeam2, Utility.ReferanceSide.H2) { OnColumnFace = BeamBeamConnection.FaceOf(MainBeam, SubBeam2) }; parts.Add(EndPlate2);
            EndPlate2.SetDefault(); EndPlate2.Weld21.SetDefault();

            Bolt = new BoltFrameEndPlate(SubBeam1, EndPlate1, EndPlate2) { Name = "BB-Bolt" }; Parts.Add(Bolt);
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
