using Genel;

namespace Klasor
{
    /// <summary>
    /// Small vector helpers shared by the drawing generators.
    /// </summary>
    public static class Com
    {
        /// <summary>
        /// v turned into a vector of length L in the same direction; a zero vector stays zero.
        /// </summary>
        public static Vec2 NormVec2(Vec2 v, double L)
        {
            double len = v.Length;
            return len == 0 ? v : v * (L / len);
        }
    }
}
