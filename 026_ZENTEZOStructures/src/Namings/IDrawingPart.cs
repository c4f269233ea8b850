namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// A part that gets a drawing name (members, connection parts, rebars).
    /// </summary>
    public interface IDrawingPart
    {
    }
}
