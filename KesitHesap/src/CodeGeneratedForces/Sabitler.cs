namespace CodeGeneratedForces
{
    /// <summary>
    /// Crane load factors of DIN 120 for lifting class H2: the equivalence factor ψ and the
    /// impact factor φ.
    /// </summary>
    internal static class Sabitler
    {
        internal const float Psi_Denk = 1.2f;
        internal const float Phi_Vurma = 1.2f;
    }
}
