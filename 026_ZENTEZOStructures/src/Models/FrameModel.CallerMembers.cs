using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of FrameModel set and read under these names.
    public partial class FrameModel
    {
        public Solid Solidframe { get; set; }
    }
}
