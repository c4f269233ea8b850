namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// A bolt or anchor group laid out on a rectangular grid (the linear pattern editors edit it).
    /// </summary>
    public interface ILinearBoltAnchor
    {
    }

    /// <summary>
    /// A bolt or anchor group laid out on circles (the radial pattern editors edit it).
    /// </summary>
    public interface ICircleBoltAnchor
    {
    }
}
