namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Bolt group joining a member to a plate.
    /// </summary>
    public class BoltFramePlate : BoltLinear
    {
    }
}
