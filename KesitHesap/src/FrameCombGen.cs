namespace KesitHesap
{
    /// <summary>
    /// Generates the combinations of one frame.
    /// </summary>
    public class FrameCombGen
    {
        /// <summary>
        /// The names of the load cases of the combinations, by category.
        /// </summary>
        public class YuklemeIsimKatag
        {
        }
    }
}
