using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CopyOperations
{
    // Values the callers of CopyData set and read under these names.
    public partial class CopyData
    {
        public bool IsCopyProperties { get; set; }

        public Vector3d OffsetVector { get; set; }

        public double ZAxisRotate { get; set; }
    }
}
