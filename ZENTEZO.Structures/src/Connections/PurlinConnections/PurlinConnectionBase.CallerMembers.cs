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

        /// <summary>
        /// How far along the purlin from EndPoint it crosses the main frame's axis: 0 where it ends
        /// there or short of it, or runs beside it and does not cross it, the length it runs on
        /// past it otherwise (where the angle joints stand).
        /// </summary>
        internal double CrossingStep => (EndPoint == SubFrame.StartPoint ? SubFrame.DirectionX : -SubFrame.DirectionX).Normalize().Dot(MainFrame.DirectionY) is var across && System.Math.Abs(across) > 1e-9 ? System.Math.Max(0, -(EndPoint - MainFrame.DrawStart).Dot(MainFrame.DirectionY) / across) : 0;

        public Plane Plane { get; set; }
    }
}
