using System;

namespace ZENTEZO.Graphics {
    /// <summary>A bounding sphere in double precision, grouping nearby nodes.</summary>
    [Serializable]
    public class BoundingSphereD : BoundingSphere {
        public BoundingSphereD(Vector3d center, double radius) : base(center, radius) { }
    }
}
