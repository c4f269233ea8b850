using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the truss and brace connections use on their brace plates.
    public partial class BraceGusset
    {
        /// <summary>
        /// The cut along the plate's core side; the plates and bolts beside it are cut with it.
        /// </summary>
        public CutElement CoreCutSide { get; set; }

        /// <summary>
        /// The member of the connection the plate is made for.
        /// </summary>
        public ConnectionLimb Limb { get; set; }
    }
}
