using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of Chord set and read under these names.
    public partial class Chord
    {
        public TrusChordPoint[] ChordPoints { get; set; }
    }
}
