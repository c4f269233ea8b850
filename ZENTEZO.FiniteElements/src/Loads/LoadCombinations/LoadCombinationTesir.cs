namespace ZENTEZO.FiniteElements.Loads.LoadCombinations
{
    /// <summary>
    /// Influence (tesir) combination: a combination whose frame results are taken member by member
    /// (FrameResultTesir).
    /// </summary>
    public class LoadCombinationTesir : LoadCombination
    {
    }
}
