using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    public partial class Structure
    {
        /// <summary>
        /// The frames whose design type has any of the given flags; a zero flag asks for nothing.
        /// </summary>
        public HashSet<Frame> GetStructurePartsByDesignType(params FrameDesignType[] types)
        {
            var tip = types.Aggregate((FrameDesignType)0, (a, b) => a | b);
            return new HashSet<Frame>(Frames.OfType<Frame>().Where(f => f.DesingTyper != null && (f.DesingTyper.DesingType & tip) != 0));
        }
    }
}
