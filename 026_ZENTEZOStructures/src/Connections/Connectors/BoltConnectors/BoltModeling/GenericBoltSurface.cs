namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling
{
    /// <summary>
    /// A surface that bolts pass through.
    /// </summary>
    public class GenericBoltSurface
    {
    }
}
