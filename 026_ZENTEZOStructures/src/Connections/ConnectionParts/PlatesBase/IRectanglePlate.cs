namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    /// <summary>
    /// A plate with a rectangular outline.
    /// </summary>
    public interface IRectanglePlate
    {
    }
}
