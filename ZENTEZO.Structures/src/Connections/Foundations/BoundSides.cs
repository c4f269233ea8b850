namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Values of BoundSides as the code names them.
    /// </summary>
    public enum BoundSides
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Top,
        TopRight2,
        Bottom,
        Right,
        RightUp2,
        Left,
        LeftDown,
    }
}
