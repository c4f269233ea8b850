using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    public abstract partial class Part
    {
        /// <summary>
        /// The part's cut list (Cuts); null until the first assignment.
        /// </summary>
        HashSet<Cut> _cuts;

        /// <summary>
        /// The frame the part is attached to while it is loaded.
        /// </summary>
        internal Frame __frame;

        /// <summary>
        /// Detaches the part from its frame.
        /// </summary>
        internal void DisframeLoad()
        {
            __frame = null;
        }

        /// <summary>
        /// Rebuilds the part's drawing.
        /// </summary>
        protected void RefreshDraw()
        {
            CreateEntity();
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    /// <summary>
    /// Where a clip angle sits on its profile; the code names no value.
    /// </summary>
    public enum ClipAngleDock
    {
    }
}
