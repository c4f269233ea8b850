using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSystems
{
    /// <summary>
    /// Frames of one kind designed together as one system (the columns of a line, the beams of a
    /// span).
    /// </summary>
    public class FrameSystem<T> where T : Frame
    {
        public List<T> elements = new List<T>();

        public void Add(T frame)
        {
            elements.Add(frame);
        }
    }
}
