namespace ZENTEZO.Structures.Loads
{
    /// <summary>
    /// A load at a joint, carried by the connection it belongs to.
    /// </summary>
    public class LoadOnJoint
    {
        public Connections.DetailBase Parent { get; private set; }

        public void SetParents(Connections.DetailBase connection)
        {
            Parent = connection;
        }
    }
}
