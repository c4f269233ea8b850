namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    /// <summary>
    /// A plate with a rectangular outline: its height and width, and how each splits about the
    /// plate's reference point (top/bottom, left/right).
    /// </summary>
    public interface IRectanglePlate
    {
        float H { get; }

        float HTop { get; }

        float HBottom { get; }

        float B { get; }

        float Bleft { get; }

        float BRight { get; }
    }
}
