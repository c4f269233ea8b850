using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// Rectangular frame end plate used at a pipe brace end.
    /// </summary>
    public class PipeBraceEndPlate : PartPlateFrameEndRectangle
    {
        #region Members
        public bool isotherside = false;
        internal PartPlate PipePlate;
        #endregion
        #region Constructor
        public PipeBraceEndPlate() : base()
        {

        }

        /// <summary>
        /// The arguments are not stored, so PipePlate stays null after this constructor.
        /// </summary>
        public PipeBraceEndPlate(Frame frame, bool isstartnode, PartPlate pipeplate)
        {

        }
        /// <summary>
        /// Overrides without calling the base, so no base setup runs for this plate.
        /// </summary>
        protected override void SetupPlate()
        {

        }
        #endregion
    }
}
