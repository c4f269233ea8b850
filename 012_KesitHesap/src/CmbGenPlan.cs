namespace KesitHesap
{
    /// <summary>
    /// How the combinations of one kind of check are generated from the structure's load cases.
    /// </summary>
    internal class CmbGenPlan
    {
    }
}
