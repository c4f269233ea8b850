namespace ZENTEZO.Structures
{
    /// <summary>
    /// An element whose points the cursor can snap to (members, plates, connection parts).
    /// </summary>
    public interface ISnapsableElement
    {
    }
}
