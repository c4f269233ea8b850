using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Values the callers of FrameGroupBase set and read under these names.
    public partial class FrameGroupBase
    {
        public bool HasPropertyValues { get; set; }

        public bool IsInitialized { get; set; }

        public Vector3d Normal { get; set; }
    }
}
