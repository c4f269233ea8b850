using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A local coordinate system: its origin X1 and its unit axes Vx, Vy, Vz in global
    /// coordinates.
    /// </summary>
    public struct LocalCoordinateSystem
    {
        public Vector3d X1;
        public Vector3d Vx;
        public Vector3d Vy;
        public Vector3d Vz;

        /// <summary>
        /// The global axes at the origin.
        /// </summary>
        public static readonly LocalCoordinateSystem Global = new LocalCoordinateSystem
        {
            Vx = Vector3d.XAxis,
            Vy = Vector3d.YAxis,
            Vz = Vector3d.ZAxis
        };

        /// <summary>
        /// The system at origin with local x towards xdirection (projected onto the plane normal
        /// to normal), z along normal and y completing the right-hand set.
        /// </summary>
        public static LocalCoordinateSystem FromNormal(Vector3d origin, Vector3d xdirection, Vector3d normal)
        {
            var vz = normal.Normalize();
            var vx = (xdirection - vz * xdirection.Dot(vz)).Normalize();
            return new LocalCoordinateSystem { X1 = origin, Vx = vx, Vy = vz.Cross(vx), Vz = vz };
        }

        /// <summary>
        /// A vector given in this system turned to global coordinates.
        /// </summary>
        public Vector3d ToGlobal(Vector3d local)
        {
            return Vx * local.x + Vy * local.y + Vz * local.z;
        }
    }
}
