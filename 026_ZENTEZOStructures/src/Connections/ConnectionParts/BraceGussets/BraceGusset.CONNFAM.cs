using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements.Frames;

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

        /// <summary>
        /// Whether the brace is welded to the plate (not bolted).
        /// </summary>
        public bool IsWelded { get; set; }

        public void SetIsWelded(bool welded)
        {
            IsWelded = welded;
        }

        /// <summary>
        /// Where the brace meets the plate: the brace end nearer the plate (its start when asked).
        /// </summary>
        public Vector3d? FindBraceIntersectLocationOLD(Frame frame, bool isstartnearest)
        {
            if (frame == null)
                return null;
            return isstartnearest ? frame.DrawStart : frame.DrawEnd;
        }
    }
}
