namespace ZENTEZO.Numerics.LinearAlgebra {
    /// <summary>Holder of reusable work arrays that the finite-element solvers pass along; callers only carry it.</summary>
    public class ArrayPoolDouble {
    }
}
