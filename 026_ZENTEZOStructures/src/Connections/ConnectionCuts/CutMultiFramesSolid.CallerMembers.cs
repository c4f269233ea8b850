using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutMultiFramesSolid set and read under these names.
    public partial class CutMultiFramesSolid
    {
        public Entity[] ConnectionCuts { get; set; }
    }
}
