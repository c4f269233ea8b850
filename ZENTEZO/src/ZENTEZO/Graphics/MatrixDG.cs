using System;

namespace ZENTEZO.Graphics {
    /// <summary>A 4x4 affine transform in double precision, stored by rows. Points are row vectors
    /// (p' = p·M), so the translation sits in the last row and A * B applies A first (model * view *
    /// projection).</summary>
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

        /// <summary>The offset part (last row).</summary>
        public Vector3d Translation => new Vector3d(row3.x, row3.y, row3.z);

        /// <summary>Transforms a point (w = 1).</summary>
        public Vector3d Transform(Vector3d p) {
            var r = new Vector3d(
                p.x * row0.x + p.y * row1.x + p.z * row2.x + row3.x,
                p.x * row0.y + p.y * row1.y + p.z * row2.y + row3.y,
                p.x * row0.z + p.y * row1.z + p.z * row2.z + row3.z);
            double w = p.x * row0.w + p.y * row1.w + p.z * row2.w + row3.w;
            return w == 1 || w == 0 ? r : r / w;
        }

        /// <summary>The inverse of the rotation part alone (translation dropped), for turning directions back.</summary>
        public MatrixDG invertrotationref {
            get {
                var m = this;
                m.row0.w = m.row1.w = m.row2.w = 0;
                m.row3 = new Vector4d(0, 0, 0, 1);
                return m.Invert();
            }
        }

        /// <summary>The 16 values row by row; OpenGL, reading them untransposed, takes them as the column-major form of the same transform.</summary>
        public float[] ToFloat() {
            var f = new float[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) f[i * 4 + j] = (float)this[i, j];
            return f;
        }

        /// <summary>The matrix as a 4 × 4 array, rows first.</summary>
        public double[,] ToMatrix3d() {
            var a = new double[4, 4];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) a[i, j] = this[i, j];
            return a;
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
            m.row3 = new Vector4d(d, 1);
            return m;
        }

        /// <summary>Rotation by angle (radians) around axis through the origin.</summary>
        public static MatrixDG CreateRotation(Vector3d axis, double angle) {
            var k = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            return new MatrixDG {
                row0 = new Vector4d(t * k.x * k.x + c, t * k.x * k.y + s * k.z, t * k.x * k.z - s * k.y, 0),
                row1 = new Vector4d(t * k.x * k.y - s * k.z, t * k.y * k.y + c, t * k.y * k.z + s * k.x, 0),
                row2 = new Vector4d(t * k.x * k.z + s * k.y, t * k.y * k.z - s * k.x, t * k.z * k.z + c, 0),
                row3 = new Vector4d(0, 0, 0, 1),
            };
        }

        public static MatrixDG RotationZ(double angle) => CreateRotation(Vector3d.ZAxis, angle);

        /// <summary>The global axes a rotation can be about.</summary>
        public enum EksenTipi { X, Y, Z }

        /// <summary>Rotation by angle (radians) about the global axis.</summary>
        public static MatrixDG Eksen(double angle, EksenTipi eksen) =>
            CreateRotation(eksen == EksenTipi.X ? Vector3d.XAxis : eksen == EksenTipi.Y ? Vector3d.YAxis : Vector3d.ZAxis, angle);
        /// <summary>Rotation about the axis named "X", "Y" or "Z".</summary>
        public static MatrixDG Eksen(double angle, string eksen) => Eksen(angle, (EksenTipi)Enum.Parse(typeof(EksenTipi), eksen));

        /// <summary>Takes over all the values of m.</summary>
        public void Assign(MatrixDG m) => this = m;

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
