using System;

namespace ZENTEZO.Numerics.LinearAlgebra {
    /// <summary>A symmetric matrix holding only its upper triangle (packed by rows); [i, j] and [j, i] are the same element.</summary>
    [Serializable]
    public class SymmetricMatrix : BaseMatrix {
        readonly double[] upper;
        public readonly int Size;

        public SymmetricMatrix(int size) {
            Size = size;
            upper = new double[size * (size + 1) / 2];
        }

        /// <summary>Takes the upper triangle of m.</summary>
        public SymmetricMatrix(Matrix m) : this(m.Rows) {
            for (int i = 0; i < Size; i++)
                for (int j = i; j < Size; j++) this[i, j] = m[i, j];
        }

        int Index(int i, int j) {
            if (i > j) { var t = i; i = j; j = t; }
            return i * Size - i * (i - 1) / 2 + (j - i);
        }

        public override double this[int row, int column] {
            get => upper[Index(row, column)];
            set => upper[Index(row, column)] = value;
        }

        /// <summary>The full (dense) matrix.</summary>
        public static implicit operator Matrix(SymmetricMatrix m) {
            var r = new Matrix(m.Size);
            for (int i = 0; i < m.Size; i++)
                for (int j = 0; j < m.Size; j++) r.Data[i, j] = m[i, j];
            return r;
        }
    }
}
