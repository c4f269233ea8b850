namespace ZENTEZO.Structures
{
    /// <summary>
    /// How the grids and stories of a grid system are named and shown.
    /// </summary>
    public class GridNamingOptions
    {
    }
}
