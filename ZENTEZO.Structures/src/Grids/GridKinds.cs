namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// Kind of a grid line; Aks is an axis line of the grid.
    /// </summary>
    public enum LineAksType
    {
        Aks,
    }

    /// <summary>
    /// Kind of a story (the code names no value).
    /// </summary>
    public enum StoryType
    {
    }
}
