using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinConnectionBase set and read under these names.
    public partial class PurlinConnectionBase
    {
        /// <summary>
        /// Where the purlin ends on the main frame: the end of SubFrame nearer the main frame's axis,
        /// its start where both are as near (a purlin running on past it), as its angles and the
        /// joint's axes (Point3d.Transform) take it.
        /// </summary>
        public Vector3d EndPoint => MainFrame.LengthTo(SubFrame.StartPoint).Length <= MainFrame.LengthTo(SubFrame.EndPoint).Length ? SubFrame.StartPoint : SubFrame.EndPoint;

        public Plane Plane { get; set; }
    }
}
