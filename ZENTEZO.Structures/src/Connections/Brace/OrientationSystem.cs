using System.Numerics;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A right-handed coordinate system in single precision: its origin and unit axes. Frames,
    /// plates and bolts give their orientation as one of these.
    /// </summary>
    public partial struct OrientationSystem
    {
        public OrientationSystem(Vector3 origin, Vector3 xaxis, Vector3 yaxis, Vector3 zaxis)
        {
            Origin = origin;
            XAxis = xaxis;
            YAxis = yaxis;
            ZAxis = zaxis;
        }

        public OrientationSystem(Vector3d origin, Vector3d xaxis, Vector3d yaxis, Vector3d zaxis)
            : this(ToVector3(origin), ToVector3(xaxis), ToVector3(yaxis), ToVector3(zaxis))
        {
        }

        /// <summary>
        /// The global axes at the global origin.
        /// </summary>
        public static OrientationSystem Global => new OrientationSystem(Vector3.Zero, Vector3.UnitX, Vector3.UnitY, Vector3.UnitZ);

        public Vector3 Origin { get; set; }

        public Vector3 XAxis { get; private set; }

        public Vector3 YAxis { get; private set; }

        public Vector3 ZAxis { get; private set; }

        public void SetXAxis(Vector3 axis) => XAxis = Unit(axis);

        public void SetYAxis(Vector3 axis) => YAxis = Unit(axis);

        public void SetZAxis(Vector3 axis) => ZAxis = Unit(axis);

        /// <summary>
        /// A point given in this system's axes, in global coordinates.
        /// </summary>
        public Vector3 LocalToGlobal(Vector3 local)
        {
            return Origin + XAxis * local.X + YAxis * local.Y + ZAxis * local.Z;
        }

        /// <summary>
        /// A global point in this system's axes.
        /// </summary>
        public Vector3 GlobalToLocal(Vector3 global)
        {
            var d = global - Origin;
            return new Vector3(Vector3.Dot(d, XAxis), Vector3.Dot(d, YAxis), Vector3.Dot(d, ZAxis));
        }

        /// <summary>
        /// The same system turned by the angle (radians) about the axis through its origin.
        /// </summary>
        public OrientationSystem Rotated(float angle, Vector3 axis)
        {
            var q = Quaternion.CreateFromAxisAngle(Unit(axis), angle);
            return new OrientationSystem(Origin, Vector3.Transform(XAxis, q), Vector3.Transform(YAxis, q), Vector3.Transform(ZAxis, q));
        }

        public OrientationSystem Clone() => this;

        public static Vector3 ToVector3(Vector3d v) => new Vector3((float)v.X, (float)v.Y, (float)v.Z);

        public static Vector3d ToVector3d(Vector3 v) => new Vector3d(v.X, v.Y, v.Z);

        private static Vector3 Unit(Vector3 v)
        {
            var l = v.Length();
            return l > 0 ? v / l : v;
        }
    }
}
