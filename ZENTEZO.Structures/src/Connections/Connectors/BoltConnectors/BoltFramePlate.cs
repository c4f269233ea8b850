namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Bolt group joining a member to a plate.
    /// </summary>
    public partial class BoltFramePlate : BoltLinear
    {
    }
}
