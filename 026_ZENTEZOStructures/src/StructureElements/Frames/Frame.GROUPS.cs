using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the structure groups use.
    public partial class Frame
    {
        /// <summary>
        /// How the member is split, and the offsets at its start and end (a truss chord member
        /// stops short of the column faces by these).
        /// </summary>
        public SplitInfo SplitInfo { get; set; } = new SplitInfo();
    }
}
