using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Numerics.LinearAlgebra {
    /// <summary>A dense matrix of doubles (element stiffness, mass and transformation matrices).</summary>
    [Serializable]
    public class Matrix : BaseMatrix {
        public double[,] Data;
        public string Name;

        public int Rows => Data.GetLength(0);
        public int Columns => Data.GetLength(1);

        /// <summary>A square size × size matrix of zeros.</summary>
        public Matrix(int size) : this(size, size) { }

        public Matrix(int rows, int columns) {
            Data = new double[rows, columns];
        }

        public Matrix(int rows, int columns, string name) : this(rows, columns) {
            Name = name;
        }

        public Matrix(double[,] data) {
            Data = data;
        }

        /// <summary>The 2 × 2 matrix [a b; c d].</summary>
        public Matrix(double a, double b, double c, double d) {
            Data = new double[,] { { a, b }, { c, d } };
        }

        public override double this[int row, int column] {
            get => Data[row, column];
            set => Data[row, column] = value;
        }

        /// <summary>Element by its row-major position.</summary>
        public double this[int i] {
            get => Data[i / Columns, i % Columns];
            set => Data[i / Columns, i % Columns] = value;
        }

        public static Matrix Zero(int rows, int columns) => new Matrix(rows, columns);
        public static Matrix ZeroMatrix(int rows, int columns) => new Matrix(rows, columns);

        public static Matrix Transpose(Matrix m) {
            var r = new Matrix(m.Columns, m.Rows);
            for (int i = 0; i < m.Rows; i++)
                for (int j = 0; j < m.Columns; j++) r.Data[j, i] = m.Data[i, j];
            return r;
        }

        public Matrix Transpose() => Transpose(this);

        /// <summary>This 3 × 3 matrix applied to each point; the results one after another (point i at 3i,
        /// 3i + 1, 3i + 2).</summary>
        public double[] LinearTransform(Vector3d[] points) {
            var r = new double[points.Length * 3];
            for (int k = 0; k < points.Length; k++)
                for (int i = 0; i < 3; i++) r[3 * k + i] = Data[i, 0] * points[k].x + Data[i, 1] * points[k].y + Data[i, 2] * points[k].z;
            return r;
        }

        /// <summary>Block-diagonal rotation for nodes with 6 freedoms: node k's local axes (3 consecutive
        /// values of vx, vy and vz) form the rows of a 3 × 3 rotation placed on the diagonal for its
        /// translations and for its rotations.</summary>
        public static Matrix ConvertDiagonalToUpper(Vector vx, Vector vy, Vector vz) {
            int nodes = vx.Count / 3;
            var t = new Matrix(nodes * 6);
            for (int k = 0; k < nodes; k++)
                for (int b = 0; b < 2; b++) {
                    int o = k * 6 + b * 3;
                    for (int j = 0; j < 3; j++) {
                        t.Data[o, o + j] = vx[k * 3 + j];
                        t.Data[o + 1, o + j] = vy[k * 3 + j];
                        t.Data[o + 2, o + j] = vz[k * 3 + j];
                    }
                }
            return t;
        }

        public Vector Multiply(Vector v) => this * v;

        /// <summary>M·v, or Mᵀ·v when transpose is set.</summary>
        public Vector MultiplyReal(Vector v, bool transpose) => transpose ? Transpose(this) * v : this * v;

        public static Matrix operator *(Matrix a, Matrix b) {
            var r = new Matrix(a.Rows, b.Columns);
            for (int i = 0; i < a.Rows; i++)
                for (int k = 0; k < a.Columns; k++) {
                    double f = a.Data[i, k];
                    if (f == 0) continue;
                    for (int j = 0; j < b.Columns; j++) r.Data[i, j] += f * b.Data[k, j];
                }
            return r;
        }

        public static Vector operator *(Matrix a, Vector v) {
            var r = new Vector(a.Rows);
            for (int i = 0; i < a.Rows; i++) {
                double s = 0;
                for (int j = 0; j < a.Columns; j++) s += a.Data[i, j] * v.Data[j];
                r.Data[i] = s;
            }
            return r;
        }

        /// <summary>The matrix times the column of values v.</summary>
        public static double[] operator *(Matrix a, double[] v) => (a * new Vector(v)).Data;

        public static Matrix operator *(Matrix a, double d) {
            var r = new Matrix(a.Rows, a.Columns);
            for (int i = 0; i < a.Rows; i++)
                for (int j = 0; j < a.Columns; j++) r.Data[i, j] = a.Data[i, j] * d;
            return r;
        }

        public static Matrix operator +(Matrix a, Matrix b) {
            var r = new Matrix(a.Rows, a.Columns);
            for (int i = 0; i < a.Rows; i++)
                for (int j = 0; j < a.Columns; j++) r.Data[i, j] = a.Data[i, j] + b.Data[i, j];
            return r;
        }
    }
}
