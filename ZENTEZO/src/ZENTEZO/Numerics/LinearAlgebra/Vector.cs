using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Numerics.LinearAlgebra {
    /// <summary>A dense vector of doubles (element forces, displacements, load vectors).</summary>
    [Serializable]
    public class Vector {
        public double[] Data;
        public string Name;

        public Vector() {
            Data = new double[0];
        }

        public Vector(int size) {
            Data = new double[size];
        }

        public Vector(int size, string name) : this(size) {
            Name = name;
        }

        /// <summary>A vector of the first size values of data.</summary>
        public Vector(int size, double[] data) : this(size) {
            Array.Copy(data, Data, size);
        }

        public Vector(Vector v) {
            Data = (double[])v.Data.Clone();
            Name = v.Name;
        }

        public Vector(params double[] values) {
            Data = values;
        }

        public int Count => Data.Length;

        /// <summary>Number of entries; setting it resizes the vector, keeping the leading values.</summary>
        public int Length {
            get => Data.Length;
            set => Array.Resize(ref Data, value);
        }

        /// <summary>The order of the vector: its number of entries.</summary>
        public int OrderLength => Data.Length;

        public double this[int i] {
            get => Data[i];
            set => Data[i] = value;
        }

        public double X => Data[0];
        public double Y => Data[1];
        public double Z => Data[2];

        public static Vector Create(int size) => new Vector(size);
        public static Vector Zeros(int size) => new Vector(size);
        public static Vector Ones(int size) => new Vector(Enumerable.Repeat(1.0, size).ToArray());
        public static Vector Copy(Vector v) => new Vector(v);

        /// <summary>The coordinates of the given 3D vectors one after another.</summary>
        public static Vector Combine(params Vector3d[] vectors) => new Vector(vectors.SelectMany(v => new[] { v.x, v.y, v.z }).ToArray());

        public static double DotProduct(Vector a, Vector b) {
            double s = 0;
            for (int i = 0; i < a.Count; i++) s += a.Data[i] * b.Data[i];
            return s;
        }

        /// <summary>Dot product of two column matrices.</summary>
        public static double DotProduct(Matrix a, Matrix b) {
            double s = 0;
            for (int i = 0; i < a.Rows; i++) s += a[i, 0] * b[i, 0];
            return s;
        }

        /// <summary>Cross product of two 3-vectors.</summary>
        public Vector Cross(Vector v) => new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        /// <summary>Adds v into this vector starting at offset.</summary>
        public void Add(Vector v, int offset) {
            for (int i = 0; i < v.Count; i++) Data[offset + i] += v.Data[i];
        }

        /// <summary>A copy of the entries.</summary>
        public double[] ToArray() => (double[])Data.Clone();

        /// <summary>Appends the entries of v after this vector's own.</summary>
        public void AddRangeTo(Vector v) => Data = Data.Concat(v.Data).ToArray();

        /// <summary>Gives length entries from start the sign of the matching entries of control from
        /// controlStart, keeping their magnitude (a zero control value counts as positive).</summary>
        public void SignAdjust(Vector control, int length, int controlStart, int start) {
            for (int i = 0; i < length; i++) {
                double v = Math.Abs(Data[start + i]);
                Data[start + i] = control.Data[controlStart + i] >= 0 ? v : -v;
            }
        }

        /// <summary>Copies this vector into target starting at offset.</summary>
        public void CopyTo(Vector target, int offset) => Array.Copy(Data, 0, target.Data, offset, Data.Length);

        /// <summary>Cuts the vector into count equal consecutive parts.</summary>
        public Vector[] Split(int count) {
            int n = Data.Length / count;
            var parts = new Vector[count];
            for (int i = 0; i < count; i++) {
                parts[i] = new Vector(n);
                Array.Copy(Data, i * n, parts[i].Data, 0, n);
            }
            return parts;
        }

        public double MaxValue() => Data.Max();

        /// <summary>Adds scale times this vector into result.</summary>
        public void Multiply(double scale, Vector result) {
            for (int i = 0; i < Data.Length; i++) result.Data[i] += scale * Data[i];
        }

        public static Vector operator -(Vector v) => new Vector(v.Data.Select(x => -x).ToArray());
        public static Vector operator *(Vector v, double d) => new Vector(v.Data.Select(x => x * d).ToArray());
        public static Vector operator +(Vector a, Vector b) => new Vector(a.Data.Zip(b.Data, (x, y) => x + y).ToArray());
    }
}
