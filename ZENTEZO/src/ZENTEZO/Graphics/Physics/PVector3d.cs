using System;

namespace ZENTEZO.Graphics.Physics {
    /// <summary>A point or displacement in space for physical (mesh) computations, in double precision.</summary>
    [Serializable]
    public struct PVector3d {
        public double x;
        public double y;
        public double z;

        public PVector3d(double x, double y, double z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double Length() => Math.Sqrt(x * x + y * y + z * z);

        public static PVector3d operator -(PVector3d a, PVector3d b) => new PVector3d(a.x - b.x, a.y - b.y, a.z - b.z);
    }
}
