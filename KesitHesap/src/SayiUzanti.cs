namespace KesitHesap
{
    /// <summary>
    /// Short forms of arithmetic the checks use.
    /// </summary>
    internal static class SayiUzanti
    {
        internal static double Pow2(this double x) => x * x;
        internal static float Pow2(this float x) => x * x;
        internal static bool IsNeg(this float x) => x < 0;
    }
}
