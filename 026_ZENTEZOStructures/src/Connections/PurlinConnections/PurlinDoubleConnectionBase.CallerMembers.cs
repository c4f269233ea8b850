using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinDoubleConnectionBase set and read under these names.
    public partial class PurlinDoubleConnectionBase
    {
        public Vector3d EndPoint { get; set; }
    }
}
