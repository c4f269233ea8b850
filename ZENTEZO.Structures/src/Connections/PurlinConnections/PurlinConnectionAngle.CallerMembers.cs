using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinConnectionAngle set and read under these names.
    public partial class PurlinConnectionAngle
    {
        public List<Frame> AllFrames { get; set; }

        public Frame AngleFrame { get; set; }

        public double purlinAngle { get; set; }
    }
}
