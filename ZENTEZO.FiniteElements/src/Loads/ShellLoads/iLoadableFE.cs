using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A finite element that takes area loads: it tells how a load per unit area, given by its
    /// three global components, is spread to its nodal load vector.
    /// </summary>
    public interface iLoadableFE
    {
        Matrix LoadOrientationMatrix { get; }
    }
}
