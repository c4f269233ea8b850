namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// An object that can be moved by the move and drag tools.
    /// </summary>
    public interface IMoveObject
    {
    }

    public enum MoveMode
    {
        Normal,
        Move,
        move,
        Free,
        DirectMovement,
        GridObject,
        MultipleGroup,
        PointMove,
    }
}
