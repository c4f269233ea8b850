namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// StiffendersShape as the code names it; the code names no value.
    /// </summary>
    public enum StiffendersShape
    {
    }
}
