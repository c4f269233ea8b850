using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinConnectionBase set and read under these names.
    public partial class PurlinConnectionBase
    {
        /// <summary>
        /// Where the purlin ends on the main frame: the end of SubFrame nearer the main frame's axis.
        /// </summary>
        public Vector3d EndPoint => MainFrame.LengthTo(SubFrame.EndPoint).Length <= MainFrame.LengthTo(SubFrame.StartPoint).Length ? SubFrame.EndPoint : SubFrame.StartPoint;

        public Plane Plane { get; set; }
    }
}
