namespace ZENTEZO.FiniteElements.SectionCuts
{
    /// <summary>
    /// A group of section cuts through the model whose forces are summed (pier forces).
    /// </summary>
    public class SectionCutGroups
    {
    }
}
