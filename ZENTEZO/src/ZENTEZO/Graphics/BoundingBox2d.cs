using System;

namespace ZENTEZO.Graphics {
    /// <summary>An axis-aligned rectangle in the plane, in double precision, by its lowest and highest corners.</summary>
    [Serializable]
    public struct BoundingBox2d {
        public Vector2d Min;
        public Vector2d Max;

        public Vector2d center => (Min + Max) / 2;
        public double width => Max.x - Min.x;
        public double height => Max.y - Min.y;
        /// <summary>Length of the diagonal from Min to Max.</summary>
        public double Diagonal() => (Max - Min).Length;

        /// <summary>The smallest box holding all the points.</summary>
        public BoundingBox2d(Vector2d[] points) {
            Min = new Vector2d(double.MaxValue, double.MaxValue);
            Max = new Vector2d(double.MinValue, double.MinValue);
            foreach (var p in points) {
                Min = new Vector2d(Math.Min(Min.x, p.x), Math.Min(Min.y, p.y));
                Max = new Vector2d(Math.Max(Max.x, p.x), Math.Max(Max.y, p.y));
            }
        }
    }
}
