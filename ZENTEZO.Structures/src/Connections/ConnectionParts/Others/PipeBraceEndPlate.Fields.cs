/*
 * Field half of a partial end plate for pipe braces, built on the rectangular frame-end plate,
 * holding a side flag that starts false and an internal link to a pipe plate.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class PipeBraceEndPlate : PartPlateFrameEndRectangle
    {
        #region Members
        public bool isotherside = false;
        internal PartPlate PipePlate;

        #endregion
        #region Constructor
        #endregion
    }
}
