namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// Side of the brace gusset a stiffener plate stands on.
    /// </summary>
    public enum BraceStiffenerPosition
    {
        Top,
        Bottom,
    }
}
