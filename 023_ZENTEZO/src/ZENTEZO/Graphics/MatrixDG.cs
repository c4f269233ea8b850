using System;

namespace ZENTEZO.Graphics {
    /// <summary>A 4x4 affine transform in double precision, stored by rows. Points are column vectors
    /// (p' = M·p), so the translation sits in the last column and A * B applies B first.</summary>
    [Serializable]
    public struct MatrixDG {
        public Vector4d row0;
        public Vector4d row1;
        public Vector4d row2;
        public Vector4d row3;

        internal static readonly MatrixDG Identity = new MatrixDG {
            row0 = new Vector4d(1, 0, 0, 0),
            row1 = new Vector4d(0, 1, 0, 0),
            row2 = new Vector4d(0, 0, 1, 0),
            row3 = new Vector4d(0, 0, 0, 1),
        };

        internal double this[int r, int c] {
            get => Row(r)[c];
            set {
                var v = Row(r);
                switch (c) {
                    case 0: v.x = value; break;
                    case 1: v.y = value; break;
                    case 2: v.z = value; break;
                    default: v.w = value; break;
                }
                switch (r) {
                    case 0: row0 = v; break;
                    case 1: row1 = v; break;
                    case 2: row2 = v; break;
                    default: row3 = v; break;
                }
            }
        }

        Vector4d Row(int r) => r == 0 ? row0 : r == 1 ? row1 : r == 2 ? row2 : row3;

        /// <summary>The offset part (last column).</summary>
        public Vector3d Translation => new Vector3d(row0.w, row1.w, row2.w);

        /// <summary>Transforms a point (w = 1).</summary>
        public Vector3d Transform(Vector3d p) {
            var v = new Vector4d(p, 1);
            double w = row3.Dot(v);
            var r = new Vector3d(row0.Dot(v), row1.Dot(v), row2.Dot(v));
            return w == 1 || w == 0 ? r : r / w;
        }

        /// <summary>The inverse matrix (Gauss-Jordan with partial pivoting).</summary>
        public MatrixDG Invert() {
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) a[i, j] = this[i, j];
                a[i, i + 4] = 1;
            }
            for (int c = 0; c < 4; c++) {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                if (a[p, c] == 0) throw new InvalidOperationException("Matrix is singular.");
                for (int j = 0; j < 8; j++) { var t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t; }
                double d = a[c, c];
                for (int j = 0; j < 8; j++) a[c, j] /= d;
                for (int r = 0; r < 4; r++) {
                    if (r == c || a[r, c] == 0) continue;
                    double f = a[r, c];
                    for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
                }
            }
            var m = new MatrixDG();
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) m[i, j] = a[i, j + 4];
            return m;
        }

        public static MatrixDG CreateTranslateMatrix(Vector3d d) {
            var m = Identity;
            m.row0.w = d.x;
            m.row1.w = d.y;
            m.row2.w = d.z;
            return m;
        }

        /// <summary>Rotation by angle (radians) around axis through the origin.</summary>
        public static MatrixDG CreateRotation(Vector3d axis, double angle) {
            var k = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            return new MatrixDG {
                row0 = new Vector4d(t * k.x * k.x + c, t * k.x * k.y - s * k.z, t * k.x * k.z + s * k.y, 0),
                row1 = new Vector4d(t * k.x * k.y + s * k.z, t * k.y * k.y + c, t * k.y * k.z - s * k.x, 0),
                row2 = new Vector4d(t * k.x * k.z - s * k.y, t * k.y * k.z + s * k.x, t * k.z * k.z + c, 0),
                row3 = new Vector4d(0, 0, 0, 1),
            };
        }

        public static MatrixDG RotationZ(double angle) => CreateRotation(Vector3d.ZAxis, angle);

        public static MatrixDG operator *(MatrixDG a, MatrixDG b) {
            var m = new MatrixDG();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
                    m[i, j] = s;
                }
            return m;
        }
    }
}
