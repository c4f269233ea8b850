using ZENTEZO.Structures;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    // Values the callers of GeneralShapeElementBase set and read under these names.
    public partial class GeneralShapeElementBase
    {
        public MoveInfo CurrentMoveInfo { get; set; }

        public bool IscurrentMoveInfoChanged { get; set; }
    }
}
