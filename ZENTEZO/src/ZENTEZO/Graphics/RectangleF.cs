using System;

namespace ZENTEZO.Graphics {
    /// <summary>A rectangle in single precision (a screen viewport): its corner and size.</summary>
    [Serializable]
    public struct RectangleF {
        public float X;
        public float Y;
        public float Width;
        public float Height;

        public float Right => X + Width;
        public float Bottom => Y + Height;

        /// <summary>Scales the rectangle about the origin: corner and size times s.</summary>
        public void Scale(float s) {
            X *= s;
            Y *= s;
            Width *= s;
            Height *= s;
        }
    }
}
