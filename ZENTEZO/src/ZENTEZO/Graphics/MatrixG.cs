using System;

namespace ZENTEZO.Graphics {
    /// <summary>A 4x4 transform in single precision (the float sibling of MatrixDG), by rows.</summary>
    [Serializable]
    public struct MatrixG {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;
    }
}
