namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties
{
    /// <summary>
    /// A bolt staggering (sıralama) logic offered to the user: its type and name.
    /// </summary>
    public class StaggeredInfo
    {
        public StaggeredInfo(StaggeredType type)
        {
            Type = type;
        }

        public StaggeredType Type { get; }

        public string Name => Type.ToString();
    }
}
