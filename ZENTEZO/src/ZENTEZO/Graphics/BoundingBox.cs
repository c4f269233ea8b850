using System;

namespace ZENTEZO.Graphics {
    /// <summary>An axis-aligned box in single precision (drawing bounds), by its lowest and highest corners.</summary>
    [Serializable]
    public struct BoundingBox {
        public Vector3f Min;
        public Vector3f Max;

        /// <summary>The smallest box holding all the given boxes.</summary>
        public static BoundingBox FromBoundingBoxes(BoundingBox[] boxes) {
            var r = boxes[0];
            foreach (var b in boxes) {
                r.Min = new Vector3f(Math.Min(r.Min.x, b.Min.x), Math.Min(r.Min.y, b.Min.y), Math.Min(r.Min.z, b.Min.z));
                r.Max = new Vector3f(Math.Max(r.Max.x, b.Max.x), Math.Max(r.Max.y, b.Max.y), Math.Max(r.Max.z, b.Max.z));
            }
            return r;
        }
    }
}
