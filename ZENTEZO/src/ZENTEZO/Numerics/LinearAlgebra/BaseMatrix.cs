namespace ZENTEZO.Numerics.LinearAlgebra {
    /// <summary>Common base of the dense and the symmetric matrix: element access by row and column.</summary>
    public abstract class BaseMatrix {
        public abstract double this[int row, int column] { get; set; }
    }
}
