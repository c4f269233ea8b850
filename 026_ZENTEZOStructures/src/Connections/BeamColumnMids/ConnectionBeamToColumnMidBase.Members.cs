using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public abstract partial class ConnectionBeamToColumnMidBase
    {
        /// <summary>
        /// The column the beams are connected to, and the connected beams.
        /// </summary>
        public Frame ParentColumn { get; set; }

        public Frame[] ParentBeams { get; set; } = new Frame[0];
    }
}
