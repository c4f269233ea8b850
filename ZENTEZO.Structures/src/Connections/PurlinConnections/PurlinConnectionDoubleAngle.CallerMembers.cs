using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinConnectionDoubleAngle set and read under these names.
    public partial class PurlinConnectionDoubleAngle
    {
        public List<Frame> AllFrames { get; set; }

        public Frame AngleFrameI { get; set; }
    }
}
