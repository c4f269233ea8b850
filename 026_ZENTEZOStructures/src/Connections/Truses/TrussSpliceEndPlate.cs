using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// End-plate splice between truss members with two frame end plates; its overrides build
    /// nothing and return fixed results.
    /// </summary>
    public class TrussSpliceEndPlate : Connection
    {
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }

        /// <summary>
        /// Neither frame array is read, so the end plates keep whatever values the caller gave
        /// them.
        /// </summary>
        public void CreateConnection(Frame[] beam1, Frame[] beam2)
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
        /// Returns true for any parameters, including an empty array or null.
        /// </summary>
        public override bool CreateWithConcturcutionparameters
            (ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns an empty array and never null, so callers can loop over it without a check.
            return new ConnectionCreaterParameterBase[0];
        }

        public override string ConnectionType => Connectiontype.ToString();

        /// <summary>
        /// Returns null, so FEM callers must check the result before using it.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        public TrussSpliceEndPlate() { }
    }
}
