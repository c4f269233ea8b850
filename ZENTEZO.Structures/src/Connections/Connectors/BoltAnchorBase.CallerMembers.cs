using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of BoltAnchorBase set and read under these names.
    public partial class BoltAnchorBase
    {
        public SurfaceEntity Entity { get; set; }
    }
}
