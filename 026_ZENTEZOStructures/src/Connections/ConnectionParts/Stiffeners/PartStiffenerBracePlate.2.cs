using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Defaults;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public class PartStiffenerBracePlate : PartStiffener
    {
        public BraceStiffenerPosition BraceGussetLocation;

        private BraceGusset? gusset;
        private FrameFrameStiffenrerPosition dockPosition;
        public bool IsAutoDisable;
        public PartStiffenerBracePlate() { }
        public PartStiffenerBracePlate(Frame frame, BraceGusset gusset, StiffenerDock dock, BraceStiffenerPosition location)
        {
        }

        protected override void CreateInner()
        {
        }
        protected override void UpdateInner()
        {
        }
        public BraceGusset? Gusset
        {
            // Always null, so callers must handle a missing gusset whatever the internal setter
            // was given.
            get { return null; }
            internal set { }
        }
        public FrameFrameStiffenrerPosition DockPosition
        {
            // Reads as the default of FrameFrameStiffenrerPosition regardless of any value set.
            get { return default; }
            set { }
        }

        /// <summary>
        /// Neither true nor false is ever returned; callers must accept null.
        /// </summary>
        protected override bool? CalculateContitionalVisibleinner()
        {
            return null;
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
