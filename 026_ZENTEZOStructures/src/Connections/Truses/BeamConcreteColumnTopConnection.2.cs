using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.WePlate;
using ZENTEZO.Structures.Connections.ConnectionParts.WNPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Beam-on-top-of-concrete-column connection holding the column and beam frames, a column top
    /// plate, a truss bottom plate, an anchor, four stiffeners and a column cut.
    /// </summary>
    public class BeamConcreteColumnTopConnection : Connection
    {
        Frame column;
        Frame bottomFrame;
        PartPlateFrameEndRectangle columnTopPlate;
        TrussBottomPlate trussBottomPlate;
        AnchorFoundBasePlate anchor;
        /// <summary>
        /// The four stiffeners are public fields, so outside code can read or replace them directly
        /// rather than through a property.
        /// </summary>
        public PartStiffenerFrameFrame stif1right;
        public PartStiffenerFrameFrame stif1left;
        public PartStiffenerFrameFrame stif2right;
        public PartStiffenerFrameFrame stif2left;
        CutFrame columnCut;
        public BeamConcreteColumnTopConnection()
        {

        }

        /// <summary>
        /// Takes the column and the frame that sits on top of it, in that order.
        /// </summary>
        public void CreateConnection(Frame column, Frame bottom)
        {
        }

        public Frame Column
        {
            get => default;
            set
            {
            }
        }

        public Frame BottomFrame
        {
            get => default;
            set
            {
            }
        }

        public PartPlateFrameEndRectangle ColumnTopPlate
        {
            get => default;
            set
            {
            }
        }

        public TrussBottomPlate TrussBottomPlate
        {
            get => default;
            set
            {
            }
        }

        public AnchorFoundBasePlate Anchor
        {
            get => default;
            set
            {
            }
        }

        public override void SetPartsInner()
        {
        }

        void CreateStiffeners()
        {
        }

        void CreatePlates()
        {
        }

        public CutFrame ColumnCut
        {
            get => default;
            set
            {
            }
        }

        protected virtual void CreateCut()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void CreateSampleConnection()
        {
        }

        public override string ConnectionType => default;

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return default;
        }
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return default;
        }
        /// <summary>
        /// When create manualy use this method to create connection.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override void SetDefaults()
        {

        }
    }
}
