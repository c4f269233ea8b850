/*
 * Keeps one private float distance for a frame's compound element, which no public member reads or
 * writes.
 */
using Designer;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;



using Designer.Steel.Connections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Numerics;

using ZENTEZO.Structures.Connections.ConnectionParts;

namespace Designer
{
    /// <summary>
    /// Holds the compound-section data worked out for one frame.
    /// </summary>
    public class FrameCompoundInfoDetail
    {
        /// <summary>
        /// Starts at zero, because neither the constructor nor an initializer assigns it.
        /// </summary>
        float CompoundElement_a_dist;
        private void CalculateCompoundInfo(Frame Frame)
        {




        }

        public FrameCompoundInfoDetail() { }
    
    }
}
