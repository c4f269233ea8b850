using System;

namespace ZENTEZO.Graphics.ClipperLib {
    /// <summary>A polygon point on the integer grid that polygon clipping works on (coordinates scaled up).</summary>
    [Serializable]
    public struct IntPoint {
        public long X;
        public long Y;

        public IntPoint(long x, long y) {
            X = x;
            Y = y;
        }
    }
}
