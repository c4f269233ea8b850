/*
 * Declares the fields of the partial PartStiffenerBracePlate class, a PartStiffener subclass.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public partial class PartStiffenerBracePlate : PartStiffener
    {
        public BraceStiffenerPosition BraceGussetLocation;

        /// <summary>
        /// Nullable, so any code reading it must handle the case where no gusset is set.
        /// </summary>
        private BraceGusset? gusset;
        private FrameFrameStiffenrerPosition dockPosition;
        public bool IsAutoDisable;
    }
}
