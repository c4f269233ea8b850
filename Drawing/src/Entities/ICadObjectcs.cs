namespace Drawing.Entities
{
    /// <summary>
    /// An object of a CAD drawing (pages, drawings, their parts, entities and connectors).
    /// </summary>
    public interface ICadObjectcs
    {
    }
}
