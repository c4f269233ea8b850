namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// An object that the move and drag tools can move: how it moves, its move offset, the object
    /// to update after the move, and the move itself.
    /// </summary>
    public interface IMoveObject
    {
        MoveMode Mode { get; }

        MoveInfo MoveInfo { get; }

        object GetParentUpdateObject();

        void Move(CopyData data);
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
        Lenght,
        Manipulation,
    }
}
